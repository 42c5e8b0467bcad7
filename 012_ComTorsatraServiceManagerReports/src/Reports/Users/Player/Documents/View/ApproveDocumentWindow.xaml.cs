/*
 * Window code-behind that passes the approve-documents view model to BaseWindow and loads the XAML
 * layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents.View
{
    /// <summary>
    /// Interaction logic for ApproveDocumentWindow.xaml
    /// </summary>
    internal partial class ApproveDocumentWindow : BaseWindow
    {
        public ApproveDocumentWindow(ApproveDocumentViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
