// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentPosition (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A position in a document, as a character offset.</summary>
    public class DocumentPosition
    {
        public DocumentPosition(int offset)
        {
            Offset = offset;
        }

        public int Offset { get; }

        public int ToInt()
        {
            return Offset;
        }

        public override bool Equals(object obj)
        {
            return obj is DocumentPosition other && other.Offset == Offset;
        }

        public override int GetHashCode()
        {
            return Offset;
        }
    }
}
