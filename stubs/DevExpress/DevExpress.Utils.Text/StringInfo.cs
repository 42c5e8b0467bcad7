// Stand-in for the DevExpress type DevExpress.Utils.Text.StringInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.Utils.Text
{
    /// <summary>The result of measuring a text: the rectangle it takes.</summary>
    public class StringInfo
    {
        public Rectangle Bounds { get; set; }
    }
}
