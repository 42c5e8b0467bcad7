// Stand-in for the DevExpress type DevExpress.Office.Utils.UriBasedOfficeReferenceImage (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Office.Utils
{
    /// <summary>A further use of a picture already loaded from the same URI.</summary>
    public class UriBasedOfficeReferenceImage : UriBasedOfficeImageBase
    {
        public UriBasedOfficeReferenceImage(string uri) : base(uri)
        {
        }
    }
}
