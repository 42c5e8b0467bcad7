namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Font
{
    public class BigFontSizeCommand : FontSizeCommand
    {
        public BigFontSizeCommand(HtmlRichEditControl richEditControl) : base(richEditControl)
        {
        }

        protected override int Step => 1;
    }
}
