namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink
{
    /// <summary>
    /// Fills the hyperlink popup from the link under the selection, or from the selected word when
    /// there is no link.
    /// </summary>
    public class ShowHyperlinkViewCommand : HtmlEditorCommand
    {
        private readonly HtmlHyperlinkViewModel viewModel;

        public ShowHyperlinkViewCommand(HtmlRichEditControl richEditControl, HtmlHyperlinkViewModel viewModel) : base(richEditControl)
        {
            this.viewModel = viewModel;
        }

        public override void Execute(object parameter)
        {
            var link = GetLink();
            if (link != null)
            {
                viewModel.Text = Document.GetText(link.Range);
                viewModel.Url = link.NavigateUri;
            }
            else
            {
                viewModel.Text = Document.GetText(GetRange());
                viewModel.Url = null;
            }
        }
    }
}
