/*
 * One row of the percents grid. It is either a percent threshold with its points or, when made
 * with the points-only constructor, the losers row that LbpTableViewModel.Save turns into
 * LosersPoints. Only Points can be changed.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;

internal class PercentsRowViewModel : BaseViewModel
{
    private decimal points;

    public PercentsRowViewModel(int percents, decimal points)
    {
        Percents = percents;
        this.points = points;
    }

    public PercentsRowViewModel(decimal points)
    {
        LosersPoints = true;
        this.points = points;
    }

    public bool LosersPoints { get; }

    public int Percents { get; }

    public decimal Points { get => points; set => SetPropertyValue(ref points, value); }
}
