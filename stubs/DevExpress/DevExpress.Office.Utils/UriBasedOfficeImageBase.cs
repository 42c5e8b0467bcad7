// Stand-in for the DevExpress type DevExpress.Office.Utils.UriBasedOfficeImageBase (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Office.Utils
{
    /// <summary>A picture loaded from a URI: whether it has loaded or failed, and the size asked for.</summary>
    public class UriBasedOfficeImageBase : OfficeImage
    {
        public UriBasedOfficeImageBase(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; }

        public bool IsLoaded { get; protected set; }

        public bool LoadFailed { get; protected set; }

        public int PixelTargetWidth { get; set; }

        public int PixelTargetHeight { get; set; }
    }
}
