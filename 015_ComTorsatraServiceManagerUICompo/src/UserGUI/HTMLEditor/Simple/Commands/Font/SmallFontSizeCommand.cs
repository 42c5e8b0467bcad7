namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Font
{
    public class SmallFontSizeCommand : FontSizeCommand
    {
        public SmallFontSizeCommand(HtmlRichEditControl richEditControl) : base(richEditControl)
        {
        }

        protected override int Step => -1;
    }
}
