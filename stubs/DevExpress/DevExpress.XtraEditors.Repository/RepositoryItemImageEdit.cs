// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemImageEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an image editor with a drop-down.</summary>
    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public PictureSizeMode SizeMode { get; set; }

        public bool ShowMenu { get; set; } = true;

        public object Images { get; set; }

        public DevExpress.XtraEditors.Controls.PictureStoreMode PictureStoreMode { get; set; }

        public event System.EventHandler DoubleClick;

        public event DevExpress.XtraEditors.Controls.ChangingEventHandler EditValueChanging;

        public event System.Windows.Forms.KeyEventHandler KeyDown;
    }
}
