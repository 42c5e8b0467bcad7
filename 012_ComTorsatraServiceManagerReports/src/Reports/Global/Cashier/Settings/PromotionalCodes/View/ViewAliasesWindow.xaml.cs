/*
 * Window code-behind that passes the aliases view model to its base constructor, then loads its
 * markup.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
internal partial class ViewAliasesWindow
{
    public ViewAliasesWindow(ViewAliasesViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
    }
}
}
