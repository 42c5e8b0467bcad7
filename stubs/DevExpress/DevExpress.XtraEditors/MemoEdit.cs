// Stand-in for the DevExpress type DevExpress.XtraEditors.MemoEdit (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        protected override TextBox CreateMaskBox()
        {
            return new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            MaskBox.ScrollBars = Properties.ScrollBars;
            MaskBox.WordWrap = Properties.WordWrap;
        }
    }
}
