// Stand-in for the DevExpress type DevExpress.XtraEditors.ViewInfo.PopupContainerEditViewInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>The layout of a popup container editor.</summary>
    public class PopupContainerEditViewInfo : ButtonEditViewInfo
    {
        public PopupContainerEditViewInfo(RepositoryItem item) : base(item)
        {
        }
    }
}
