using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink
{
    /// <summary>
    /// The hyperlink popup of the simple HTML editor; its DataContext is an HtmlHyperlinkViewModel.
    /// </summary>
    public partial class HtmlHyperlinkView : UserControl
    {
        public HtmlHyperlinkView()
        {
            InitializeComponent();
        }
    }
}
