// Stand-in for the DevExpress type DevExpress.Utils.ImageListAttribute (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Utils
{
    /// <summary>Names the property holding the images an image index refers to.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ImageListAttribute : Attribute
    {
        public ImageListAttribute(string imageListPropertyName)
        {
            ImageListPropertyName = imageListPropertyName;
        }

        public string ImageListPropertyName { get; }
    }
}
