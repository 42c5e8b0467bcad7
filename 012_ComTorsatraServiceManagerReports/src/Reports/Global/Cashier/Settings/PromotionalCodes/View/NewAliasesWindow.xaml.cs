/*
 * Code-behind for the new-aliases window. Unlike AddAliasesWindow it accepts only a
 * NewAliasesViewModel, which it passes to BaseWindow before loading the XAML layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
    /// <summary>
    /// Interaction logic for NewAliasesWindow.xaml
    /// </summary>
    internal partial class NewAliasesWindow : BaseWindow
    {
        public NewAliasesWindow(NewAliasesViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
