using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;
using DevExpress.Office.Commands.Internal;
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands.Internal;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Paste
{
    /// <summary>
    /// Command to replace the selection with a clipboard or any other data paste source content.
    /// Use this command only if the selection should be removed before clipboard content pasting.
    /// </summary>
    public class CustomPasteSelectionCoreCommand : PasteSelectionCoreCommand
    {
        public CustomPasteSelectionCoreCommand(IRichEditControl control, PasteSource pasteSource) : base(control, pasteSource)
        {
        }

        private Document Document => Control.Document;

        public override void ForceExecute(ICommandUIState state)
        {
            // HTML on the clipboard is passed through the tag filter, and images are removed from
            // it when HideImage is set. Any other format uses the default paste.
            if (System.Windows.Clipboard.ContainsData(System.Windows.DataFormats.Html))
            {
                var html = ClipboardUtils.GetHtmlText();
                // This cast throws unless the command belongs to an HtmlRichEditControl.
                var control = (HtmlRichEditControl) Control;
                html = HTMLTools.FilterTags(html, control.HideImage);
                Document.InsertHtmlText(Document.CaretPosition, html);
                // Needed so that images in the pasted HTML are sized once they load and get the
                // same text wrapping as other shapes.
                control.FixNewShapes();
            } else {
                base.ForceExecute(state);
            }
        }
    }
}
