// Stand-in for the DevExpress type DevExpress.Xpf.Core.ApplicationThemeHelper (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Core
{
    /// <summary>The WPF theme the whole application uses.</summary>
    public static class ApplicationThemeHelper
    {
        public static string ApplicationThemeName { get; set; }
    }
}
