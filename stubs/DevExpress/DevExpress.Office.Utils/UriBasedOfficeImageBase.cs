// Stand-in for the DevExpress type DevExpress.Office.Utils.UriBasedOfficeImageBase (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Office.Utils
{
    public class UriBasedOfficeImageBase : OfficeImage
    {
    }
}
