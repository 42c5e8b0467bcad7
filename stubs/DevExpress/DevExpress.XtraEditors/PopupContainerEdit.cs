// Stand-in for the DevExpress type DevExpress.XtraEditors.PopupContainerEdit (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor whose drop-down shows a <see cref="PopupContainerControl"/>.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupContainerEdit();
        }

        protected override Control CreatePopupControl()
        {
            return Properties.PopupControl;
        }

        public DevExpress.Utils.DefaultBoolean AllowHtmlTextInToolTip { get; set; }
    }
}
