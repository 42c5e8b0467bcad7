// Stand-in for the DevExpress type DevExpress.Office.Commands.Internal.PasteSource (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Office.Commands.Internal
{
    /// <summary>Where pasted content comes from.</summary>
    public abstract class PasteSource
    {
        public abstract string GetText();
    }
}
