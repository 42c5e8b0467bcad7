/*
 * Holds one points table: rows of place counts or percent thresholds with their points, plus
 * seats, a condition and losers' points. The parameterless constructor seeds one place row worth
 * 100 points and thresholds 10, 20, 30 and 40 at 0 points. The list constructor copies the given
 * rows, and SetRows replaces them in place.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable;

internal class TltPointsTable
{
    private readonly List<TltPointsTableRow> rows;

    public TltPointsTable()
    {
        rows = new List<TltPointsTableRow> {
            new (places: 1, default, points: 100m),
            new (default, percents: 10, points: 0m),
            new (default, percents: 20, points: 0m),
            new (default, percents: 30, points: 0m),
            new (default, percents: 40, points: 0m)
        };
    }

    public TltPointsTable(int? seats) : this()
    {
        Seats = seats;
    }

    public TltPointsTable(IReadOnlyList<TltPointsTableRow> rows)
    {
        this.rows = rows.ToList();
    }

    public int? Seats { get; set; }
    public string Condition { get; set; }
    public decimal LosersPoints { get; set; }

    public IReadOnlyList<TltPointsTableRow> Rows => rows;

    public void SetRows(IReadOnlyList<TltPointsTableRow> rows)
    {
        this.rows.Clear();
        this.rows.AddRange(rows);
    }
}
