// Stand-in for the DevExpress type DevExpress.XtraEditors.ImageEdit (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor whose drop-down shows the image that is its edit value.</summary>
    public class ImageEdit : PopupBaseEdit
    {
        public new RepositoryItemImageEdit Properties => (RepositoryItemImageEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemImageEdit();
        }

        public Image Image
        {
            get { return EditValue as Image; }
            set { EditValue = value; }
        }

        protected override string FormatText(object value)
        {
            return value is Image image ? image.Width + " x " + image.Height : base.FormatText(value);
        }

        protected override Control CreatePopupControl()
        {
            return new PictureBox { Image = Image, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(200, 150) };
        }

        /// <summary>The form the popup shows in, when open.</summary>
        public System.Windows.Forms.Form GetPopupEditForm()
        {
            return FindForm()?.OwnedForms.Length > 0 ? FindForm().OwnedForms[0] : null;
        }
    }
}
