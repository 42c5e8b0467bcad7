// Stand-in for the DevExpress type DevExpress.Utils.ImageCollectionStreamer (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace DevExpress.Utils
{
    /// <summary>The serialized form of an image collection in resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer : ISerializable
    {
        public ImageCollectionStreamer(IEnumerable<Image> images)
        {
            Images = new List<Image>(images);
        }

        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
        {
            Images = (List<Image>)info.GetValue("Images", typeof(List<Image>));
        }

        public List<Image> Images { get; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Images", Images);
        }
    }
}
