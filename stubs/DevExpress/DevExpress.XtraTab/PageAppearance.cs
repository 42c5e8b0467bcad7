// Stand-in for the DevExpress type DevExpress.XtraTab.PageAppearance (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>The looks of a tab page's parts.</summary>
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();

    }
}
