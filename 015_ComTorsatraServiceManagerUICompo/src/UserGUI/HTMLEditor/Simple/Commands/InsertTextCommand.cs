/*
 * Replaces the selection with the string given as parameter: the selected range is deleted first,
 * then the text is inserted at the range's start.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands
{
    public class InsertTextCommand : HtmlEditorCommand
    {
        public InsertTextCommand(HtmlRichEditControl richEditControl) : base(richEditControl)
        {
        }

        public override void Execute(object parameter)
        {
            var selection = Selection;
            Document.Delete(selection);
            Document.InsertText(selection.Start, (string) parameter);
        }
    }
}
