// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemImageEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an image editor with a drop-down.</summary>
    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public PictureSizeMode SizeMode { get; set; }

        public bool ShowMenu { get; set; } = true;
    }
}
