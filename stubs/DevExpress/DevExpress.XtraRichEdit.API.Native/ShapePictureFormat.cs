// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.ShapePictureFormat (not served here), written from the callers in this tree: called members only.
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The picture of a shape and where it came from.</summary>
    public class ShapePictureFormat
    {
        public OfficeImage Picture { get; set; }

        public string PictureUri { get; set; }
    }
}
