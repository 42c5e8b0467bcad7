namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.View
{
    using UIComponents.WPF;
    using UIComponents.BaseUIC;

    internal partial class CashoutLimitsWindow : BaseWindow
    {
        public CashoutLimitsWindow(AsyncSaveViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
