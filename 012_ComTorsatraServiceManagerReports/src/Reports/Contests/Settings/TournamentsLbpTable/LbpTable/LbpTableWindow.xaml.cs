/*
 * Window for editing a points table; its view model is handed to BaseWindow before the XAML
 * content is initialized.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;

/// <summary>
/// Interaction logic for LbpTableWindow.xaml
/// </summary>
internal partial class LbpTableWindow : BaseWindow
{
    public LbpTableWindow(LbpTableWindowViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }
}
