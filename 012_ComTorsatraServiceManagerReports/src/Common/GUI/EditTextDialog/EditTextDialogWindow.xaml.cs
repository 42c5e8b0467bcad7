/*
 * Code-behind for a dialog window: it passes its EditTextDialogViewModel to the BaseWindow
 * constructor, then loads the XAML-defined content with InitializeComponent.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog
{
    /// <summary>
    /// Interaction logic for EditTextDialogWindow.xaml
    /// </summary>
    internal partial class EditTextDialogWindow : BaseWindow
    {
        public EditTextDialogWindow(EditTextDialogViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
