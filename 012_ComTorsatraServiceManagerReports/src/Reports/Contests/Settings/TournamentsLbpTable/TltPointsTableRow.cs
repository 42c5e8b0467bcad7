/*
 * One table row giving points for a number of places or for a percent threshold. The editor checks
 * each non-null field on its own, so a row with both values appears in both grids.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable;

internal class TltPointsTableRow
{
    private int? places;
    private int? percents;
    private decimal points;

    public TltPointsTableRow(int? places, int? percents, decimal points)
    {
        this.places = places;
        this.percents = percents;
        this.points = points;
    }

    public int? Places
    {
        get => places;
        set => places = value;
    }

    public int? Percents
    {
        get => percents;
        set => percents = value;
    }

    public decimal Points
    {
        get => points;
        set => points = value;
    }
}
