using System;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Image
{
    /// <summary>
    /// Inserts at the caret a picture chosen in the open-image dialog, referenced by its address.
    /// </summary>
    public class HtmlImageHyperlinkCommand : HtmlEditorCommand
    {
        public HtmlImageHyperlinkCommand(HtmlRichEditControl richEditControl) : base(richEditControl)
        {
        }

        public override void Execute(object parameter)
        {
            string fileName = ImageUtils.OpenDialogImageFile();
            // A cancelled dialog inserts nothing.
            if (fileName == null)
            {
                return;
            }

            RichEditControl.CreateShape(new Uri(fileName).AbsoluteUri, null, null);
        }
    }
}
