/*
 * Window that hands the given manual deposit view model to BaseWindow and builds its XAML content.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits.View;

internal partial class ManualDepositWindow : BaseWindow
{
    public ManualDepositWindow(ManualDepositViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
    }
}
