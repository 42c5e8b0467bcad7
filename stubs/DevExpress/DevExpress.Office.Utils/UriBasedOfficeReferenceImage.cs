// Stand-in for the DevExpress type DevExpress.Office.Utils.UriBasedOfficeReferenceImage (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Office.Utils
{
    public class UriBasedOfficeReferenceImage : UriBasedOfficeImageBase
    {
    }
}
