// Stand-in for the DevExpress type DevExpress.Data.Mask.MaskManager (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Mask
{
    public class MaskManager
    {
    }
}
