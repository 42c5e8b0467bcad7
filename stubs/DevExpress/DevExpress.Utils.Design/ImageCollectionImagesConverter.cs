// Stand-in for the DevExpress type DevExpress.Utils.Design.ImageCollectionImagesConverter (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.Utils.Design
{
    /// <summary>Design-time converter of an image source property.</summary>
    public class ImageCollectionImagesConverter : ReferenceConverter
    {
        public ImageCollectionImagesConverter() : base(typeof(object))
        {
        }
    }
}
