// Stand-in for the DevExpress type DevExpress.XtraEditors.PopupContainerControl (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    /// <summary>The panel a popup container editor shows in its drop-down.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerProperties PopupContainerProperties { get; } = new PopupContainerProperties();
    }
}
