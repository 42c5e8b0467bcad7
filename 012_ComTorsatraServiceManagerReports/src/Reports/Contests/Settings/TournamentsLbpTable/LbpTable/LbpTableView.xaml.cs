namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;

/// <summary>
/// Interaction logic for LbpTableView.xaml
/// </summary>
internal partial class LbpTableView
{
    /// <summary>
    /// Builds the content declared in LbpTableView.xaml.
    /// </summary>
    public LbpTableView()
    {
        InitializeComponent();
    }
}
