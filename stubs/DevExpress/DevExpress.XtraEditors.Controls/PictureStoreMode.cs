// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.PictureStoreMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>How a picture editor keeps its image: as an image or as bytes.</summary>
    public enum PictureStoreMode
    {
        Default,
        Image,
        ByteArray
    }
}
