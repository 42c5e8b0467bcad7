// Stand-in for the DevExpress type DevExpress.XtraEditors.PopupContainerProperties (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    /// <summary>How a popup container's drop-down closes.</summary>
    public class PopupContainerProperties
    {
        public bool CloseOnLostFocus { get; set; } = true;

        public bool CloseOnOuterMouseClick { get; set; } = true;
    }
}
