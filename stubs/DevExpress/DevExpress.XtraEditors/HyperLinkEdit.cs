// Stand-in for the DevExpress type DevExpress.XtraEditors.HyperLinkEdit (not served here), written from the callers in this tree: called members only.
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A link: clicking it raises <see cref="OpenLink"/>, then opens the edit value through the shell unless handled.</summary>
    public class HyperLinkEdit : TextEdit
    {
        public HyperLinkEdit()
        {
            MaskBox.ReadOnly = true;
            MaskBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            MaskBox.ForeColor = Color.Blue;
            MaskBox.Font = new Font(MaskBox.Font, FontStyle.Underline);
            MaskBox.Cursor = Cursors.Hand;
        }

        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemHyperLinkEdit();
        }

        public event OpenLinkEventHandler OpenLink;

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (Enabled) ShowBrowser();
        }

        public void ShowBrowser()
        {
            var args = new OpenLinkEventArgs(EditValue);
            OpenLink?.Invoke(this, args);
            if (!args.Handled && args.EditValue != null && !string.IsNullOrWhiteSpace(args.EditValue.ToString()))
                Process.Start(args.EditValue.ToString());
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            MaskBox.ReadOnly = true;
        }
    }
}
