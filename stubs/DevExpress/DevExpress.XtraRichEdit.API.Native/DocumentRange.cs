// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentRange (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A range of a document.</summary>
    public class DocumentRange
    {
        public DocumentRange(DocumentPosition start, DocumentPosition end)
        {
            Start = start;
            End = end;
        }

        public DocumentPosition Start { get; }

        public DocumentPosition End { get; }

        public int Length => End.ToInt() - Start.ToInt();

        public bool Contains(DocumentPosition position)
        {
            return position != null && position.ToInt() >= Start.ToInt() && position.ToInt() <= End.ToInt();
        }
    }
}
