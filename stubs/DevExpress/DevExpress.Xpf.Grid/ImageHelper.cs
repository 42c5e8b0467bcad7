// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ImageHelper (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The grid's menu glyphs by id; the stand-in finds them among the application's resources.</summary>
    public static class ImageHelper
    {
        public static ImageSource GetImage(string id)
        {
            return Application.Current?.TryFindResource(id) as ImageSource;
        }
    }
}
