// Stand-in for the DevExpress type DevExpress.XtraLayout.BaseLayoutItemOptionsPrint (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>How a layout item prints.</summary>
    public class BaseLayoutItemOptionsPrint
    {
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
    }
}
