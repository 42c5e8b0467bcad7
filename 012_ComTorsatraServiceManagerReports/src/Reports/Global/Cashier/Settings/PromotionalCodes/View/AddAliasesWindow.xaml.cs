/*
 * Code-behind for the add-aliases window. It passes its view model to BaseWindow and then loads
 * the XAML layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
    /// <summary>
    /// Interaction logic for AddAliasesWindow.xaml
    /// </summary>
    internal partial class AddAliasesWindow : BaseWindow
    {
        /// <summary>
        /// Takes the base type, so any BaseViewModel can be supplied.
        /// </summary>
        public AddAliasesWindow(BaseViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
