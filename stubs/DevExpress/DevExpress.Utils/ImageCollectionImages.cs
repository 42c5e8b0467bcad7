// Stand-in for the DevExpress type DevExpress.Utils.ImageCollectionImages (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>The images of an <see cref="ImageCollection"/>; each index may carry a key name.</summary>
    public class ImageCollectionImages : Collection<Image>
    {
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }

    }
}
