// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraRichEdit;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a rich text cell: the format of its text.</summary>
    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        public DocumentFormat DocumentFormat { get; set; }

        public bool ShowCaretInReadOnly { get; set; } = true;

        public System.Text.Encoding Encoding { get; set; }
    }
}
