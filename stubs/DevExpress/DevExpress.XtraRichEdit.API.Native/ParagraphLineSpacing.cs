// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.ParagraphLineSpacing (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>How a paragraph's line spacing is given.</summary>
    public enum ParagraphLineSpacing
    {
        Single,
        Sesquialteral,
        Double,
        Multiple,
        Exactly,
        AtLeast
    }
}
