// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.ReadOnlyTextProperties (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The formatting of a text run.</summary>
    public class ReadOnlyTextProperties
    {
        public int DoubleFontSize { get; set; }

        public bool FontBold { get; set; }

        public bool FontItalic { get; set; }

        public StrikeoutType StrikeoutType { get; set; }

        public UnderlineType UnderlineType { get; set; }
    }
}
