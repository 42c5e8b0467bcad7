// Stand-in for the DevExpress type DevExpress.Utils.AppearanceOptions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    /// <summary>Which settings of an appearance are in use.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }

        public bool UseBackColor { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseBorderColor { get; set; }

        public bool UseImage { get; set; }
    }
}
