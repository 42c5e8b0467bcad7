// Stand-in for the DevExpress type DevExpress.Data.Mask.MaskManager (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Mask
{
    /// <summary>Applies an input mask to a text: the text after the mask is GetCurrentEditText.</summary>
    public abstract class MaskManager
    {
        public abstract void SetInitialEditText(string initialEditText);

        public abstract string GetCurrentEditText();
    }
}
