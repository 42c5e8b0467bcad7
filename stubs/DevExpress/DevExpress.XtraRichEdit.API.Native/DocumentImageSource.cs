// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentImageSource (not served here), written from the callers in this tree: called members only.
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>Where a picture of a document comes from.</summary>
    public abstract class DocumentImageSource
    {
        public abstract OfficeImage CreateImage();
    }
}
