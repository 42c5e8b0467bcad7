// Stand-in for the DevExpress type DevExpress.Data.Mask.NumericMaskManager (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Mask
{
    public class NumericMaskManager : MaskManager
    {
    }
}
