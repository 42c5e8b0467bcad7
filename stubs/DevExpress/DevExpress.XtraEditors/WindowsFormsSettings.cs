// Stand-in for the DevExpress type DevExpress.XtraEditors.WindowsFormsSettings (not served here), written from the callers in this tree: called members only.
using DevExpress.Data.Filtering;

namespace DevExpress.XtraEditors
{
    /// <summary>Application-wide settings of the editors.</summary>
    public static class WindowsFormsSettings
    {
        public static FindPanelParserKind FindPanelParserKind { get; set; }
    }
}
