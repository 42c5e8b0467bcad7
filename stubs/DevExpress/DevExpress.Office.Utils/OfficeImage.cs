// Stand-in for the DevExpress type DevExpress.Office.Utils.OfficeImage (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.Office.Utils
{
    /// <summary>A picture of a document.</summary>
    public class OfficeImage
    {
        public Size SizeInPixels { get; set; }
    }
}
