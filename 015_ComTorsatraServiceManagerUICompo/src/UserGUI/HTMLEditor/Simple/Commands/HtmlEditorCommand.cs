/*
 * Base for editor commands that act on an HtmlRichEditControl's document and selection. Subclasses
 * implement Execute and can use GetLink to find the hyperlink touched by the selection, or
 * GetRange to widen a collapsed caret to the word around it.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.UIComponents.WPF.RichEdit;
using DevExpress.XtraRichEdit.API.Native;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands
{
    public abstract class HtmlEditorCommand
    {
        protected HtmlEditorCommand(HtmlRichEditControl richEditControl)
        {
            RichEditControl = richEditControl;
        }

        protected HtmlRichEditControl RichEditControl { get; }

        protected Document Document => RichEditControl.Document;

        protected DocumentRange Selection
        {
            get => Document.Selection;
            set => Document.Selection = value;
        }

        protected DevExpress.XtraRichEdit.API.Native.Hyperlink GetLink()
        {
            var selectionRange = Selection;
            var links = Document.Hyperlinks.Get(selectionRange);
            // Links inside the selection come first; otherwise the first link whose range holds
            // the selection's start or end is used, so a caret inside a link still finds it; null
            // when nothing matches.
            return links.Any()
                ? links.First()
                : Document.Hyperlinks.FirstOrDefault(hyperlink => RangeContains(hyperlink.Range, selectionRange));

            static bool RangeContains(DocumentRange range, DocumentRange selectionRange) =>
                range.Contains(selectionRange.Start) || range.Contains(selectionRange.End);
        }

        protected DocumentRange GetRange()
        {
            var range = Selection;
            var start = range.Start.ToInt();
            var end = range.End.ToInt();
            // A collapsed selection at the very start is returned as is, without a word search.
            if (start == 0 && end == 0)
            {
                return range;
            }

            if (start != end)
            {
                return range;
            }

            // Collapsed caret elsewhere: use the \w+ match containing it, e.g. a caret inside
            // "hello" yields the whole word; with no match the empty selection is kept.
            return GetWordAtCaretRange() ?? range;
        }

        private DocumentRange GetWordAtCaretRange()
        {
            // Matches are scanned from the document start, stopping at the first one that contains
            // the caret.
            var searchResult = Document.StartSearch(new Regex(@"\w+"));
            while (searchResult.FindNext())
            {
                var result = searchResult.CurrentResult;
                if (result.Contains(Document.CaretPosition))
                {
                    return result;
                }
            }

            return null;
        }

        public abstract void Execute(object parameter);
    }
}
