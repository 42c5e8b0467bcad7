// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a popup container editor: the panel its drop-down shows.</summary>
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }

        public bool CloseOnOuterMouseClick { get; set; } = true;

        public bool CloseOnLostFocus { get; set; } = true;

        public bool ResetTextEditStyleToStandardInFilterControl { get; set; } = true;

        public event System.EventHandler BeforePopup;
    }
}
