namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink
{
    /// <summary>
    /// Writes the popup's text over the link under the selection (or the selected word) and links
    /// it to the popup's address; an empty address leaves plain text.
    /// </summary>
    public class SaveHyperlinkCommand : HtmlEditorCommand
    {
        private readonly HtmlHyperlinkViewModel viewModel;

        public SaveHyperlinkCommand(HtmlRichEditControl richEditControl, HtmlHyperlinkViewModel viewModel) : base(richEditControl)
        {
            this.viewModel = viewModel;
        }

        public override void Execute(object parameter)
        {
            var link = GetLink();
            var range = link != null ? link.Range : GetRange();
            if (link != null)
            {
                Document.Hyperlinks.Remove(link);
            }

            var start = range.Start;
            Document.Delete(range);
            if (string.IsNullOrEmpty(viewModel.Text))
            {
                return;
            }

            var textRange = Document.InsertText(start, viewModel.Text);
            if (!string.IsNullOrEmpty(viewModel.Url))
            {
                var hyperlink = Document.Hyperlinks.Create(textRange);
                hyperlink.NavigateUri = viewModel.Url;
            }
        }
    }
}
