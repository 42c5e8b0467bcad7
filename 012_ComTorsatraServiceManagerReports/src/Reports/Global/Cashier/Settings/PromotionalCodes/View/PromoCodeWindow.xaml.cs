/*
 * Window code-behind that passes its view model to the base constructor, then loads its markup.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
internal partial class PromoCodeWindow
{
    public PromoCodeWindow(PromoCodeViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
    }
}
}
