// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Services.ISyntaxHighlightService (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.Services
{
    /// <summary>Colours a document's text; the editor runs it after the text changes.</summary>
    public interface ISyntaxHighlightService
    {
        void Execute();

        void ForceExecute();
    }
}
