// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a picture editor.</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }

        public bool ShowMenu { get; set; } = true;

        public int CustomHeight { get; set; }

        public System.Drawing.ContentAlignment PictureAlignment { get; set; } = System.Drawing.ContentAlignment.MiddleCenter;
    }
}
