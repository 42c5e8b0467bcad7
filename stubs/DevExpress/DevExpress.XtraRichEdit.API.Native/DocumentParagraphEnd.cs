// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentParagraphEnd (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentParagraphEnd
    {
    }
}
