// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.Implementation.NativeDocument (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit.API.Native.Implementation
{
    /// <summary>The document a rich text editor works on.</summary>
    public class NativeDocument : Document
    {
    }
}
