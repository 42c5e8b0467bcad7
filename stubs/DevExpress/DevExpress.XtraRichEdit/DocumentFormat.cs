// Stand-in for the DevExpress type DevExpress.XtraRichEdit.DocumentFormat (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat
    {
        Undefined,
        PlainText,
        Rtf,
        Html,
        OpenXml
    }
}
