// Stand-in for the DevExpress type DevExpress.Utils.Design.ImageIndexesEditor (not served here), written from the callers in this tree: called members only.
using System.Drawing.Design;

namespace DevExpress.Utils.Design
{
    /// <summary>Design-time editor of an image index property.</summary>
    public class ImageIndexesEditor : UITypeEditor
    {
    }
}
