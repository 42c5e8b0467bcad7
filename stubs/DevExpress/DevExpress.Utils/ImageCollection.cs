// Stand-in for the DevExpress type DevExpress.Utils.ImageCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>A list of images of one size, with key names.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        public Size ImageSize { get; set; } = new Size(16, 16);

        /// <summary>The designer's serialized images; their images are added to <see cref="Images"/>.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(Images); }
            set
            {
                if (value == null) return;
                foreach (var image in value.Images) Images.Add(image);
            }
        }

        /// <summary>Puts <paramref name="image"/> at <paramref name="index"/> under the key <paramref name="name"/>.</summary>
        public void InsertImage(Image image, string name, System.Type resourceType, int index)
    {
        index = System.Math.Max(0, System.Math.Min(index, Images.Count));
        Images.Insert(index, image);
        Images.SetKeyName(index, name);
    }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Adds an image at the end.</summary>
        public void AddImage(Image image)
        {
            Images.Add(image);
        }
    }
}
