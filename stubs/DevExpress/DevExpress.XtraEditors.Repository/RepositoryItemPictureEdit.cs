// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a picture editor.</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        /// <summary>
        /// In this stub, setting SizeMode or the other properties below does not call
        /// OnPropertiesChanged, unlike DevExpress, where such setters notify the editors.
        /// </summary>
        public PictureSizeMode SizeMode { get; set; }

        public bool ShowMenu { get; set; } = true;

        public int CustomHeight { get; set; }

        public System.Drawing.ContentAlignment PictureAlignment { get; set; } = System.Drawing.ContentAlignment.MiddleCenter;

        public DevExpress.XtraEditors.Controls.PictureStoreMode PictureStoreMode { get; set; }

        public DevExpress.XtraEditors.Controls.CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public double ZoomAccelerationFactor { get; set; } = 1;

        public System.Drawing.Image InitialImage { get; set; }

        public string OpenFileDialogFilter { get; set; }

        public PictureEditCaption Caption { get; } = new PictureEditCaption();

        public event System.EventHandler DoubleClick;

        public event DevExpress.XtraEditors.Controls.ChangingEventHandler EditValueChanging;

        public event System.Windows.Forms.KeyEventHandler KeyDown;
    }
}
