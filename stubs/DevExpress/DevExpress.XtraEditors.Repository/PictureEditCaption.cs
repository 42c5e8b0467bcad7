// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.PictureEditCaption (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A caption drawn over a picture editor.</summary>
    public class PictureEditCaption
    {
        public string Text { get; set; }

        public ContentAlignment Alignment { get; set; }
    }
}
