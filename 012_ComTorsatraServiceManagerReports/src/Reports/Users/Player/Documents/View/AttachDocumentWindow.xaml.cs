/*
 * Window code-behind that passes the attach-document view model to BaseWindow and loads the XAML
 * layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents.View
{
    /// <summary>
    /// Interaction logic for AttachDocumentWindow.xaml
    /// </summary>
    internal partial class AttachDocumentWindow : BaseWindow
    {
        public AttachDocumentWindow(AttachDocumentViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
