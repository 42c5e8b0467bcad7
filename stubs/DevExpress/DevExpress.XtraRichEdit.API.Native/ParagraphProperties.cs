// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.ParagraphProperties (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A paragraph's settings; null means unset.</summary>
    public class ParagraphProperties
    {
        public ParagraphLineSpacing? LineSpacingType { get; set; }

        public float? LineSpacingMultiplier { get; set; }
    }
}
