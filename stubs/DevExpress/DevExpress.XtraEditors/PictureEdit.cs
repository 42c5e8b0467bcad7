// Stand-in for the DevExpress type DevExpress.XtraEditors.PictureEdit (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Shows the image that is its edit value.</summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox box = new PictureBox { Dock = DockStyle.Fill };

        public PictureEdit()
        {
            Controls.Add(box);
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        public Image Image
        {
            get { return EditValue as Image; }
            set { EditValue = value; }
        }

        protected override void OnEditValueChanged()
        {
            box.Image = EditValue as Image;
            base.OnEditValueChanged();
            ImageChanged?.Invoke(this, System.EventArgs.Empty);
        }

        protected internal override void OnPropertiesChanged()
        {
            // Squeeze acts as Zoom here, so small images are enlarged, unlike DevExpress, which
            // keeps them at their own size and only shrinks large ones.
            box.SizeMode = Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal
                : Properties.SizeMode == PictureSizeMode.Zoom || Properties.SizeMode == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom
                : PictureBoxSizeMode.StretchImage;
        }

        public event System.EventHandler ImageChanged;
    }
}
