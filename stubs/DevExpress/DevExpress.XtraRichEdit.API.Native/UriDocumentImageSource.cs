// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.UriDocumentImageSource (not served here), written from the callers in this tree: called members only.
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A picture loaded from a URI.</summary>
    public class UriDocumentImageSource : DocumentImageSource
    {
        public UriDocumentImageSource(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; }

        public override OfficeImage CreateImage()
        {
            return new UriBasedOfficeImage(Uri);
        }
    }
}
