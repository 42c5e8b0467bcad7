// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentIterator (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>Walks the elements of a document.</summary>
    public class DocumentIterator
    {
        private readonly IList<DocumentElementBase> elements;
        private int index = -1;

        public DocumentIterator(Document document, bool splitTextRuns)
        {
            elements = new List<DocumentElementBase>();
            var text = document.Text;
            if (text.Length > 0)
            {
                elements.Add(new DocumentParagraphStart());
                elements.Add(new DocumentText { Text = text });
                elements.Add(new DocumentParagraphEnd { Position = text.Length });
            }
        }

        public DocumentElementBase Current => index >= 0 && index < elements.Count ? elements[index] : null;

        public bool MoveNext()
        {
            return ++index < elements.Count;
        }
    }
}
