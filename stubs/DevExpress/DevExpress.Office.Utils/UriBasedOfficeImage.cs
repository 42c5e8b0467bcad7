// Stand-in for the DevExpress type DevExpress.Office.Utils.UriBasedOfficeImage (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Office.Utils
{
    /// <summary>A picture loaded from a URI, raising <see cref="Loaded"/> when it arrives.</summary>
    public class UriBasedOfficeImage : UriBasedOfficeImageBase
    {
        public UriBasedOfficeImage(string uri) : base(uri)
        {
        }

        public event EventHandler Loaded;

        /// <summary>Records the loaded picture's size and raises <see cref="Loaded"/>.</summary>
        public void OnLoaded(System.Drawing.Size sizeInPixels)
        {
            SizeInPixels = sizeInPixels;
            IsLoaded = true;
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
