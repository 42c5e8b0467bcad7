/*
 * Immutable inclusive span of places; Count is its size, so 4–6 gives 3 and 5–5 gives 1.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.LbpTable;

internal class Range
{
    public Range(int from, int to)
    {
        From = from;
        To = to;
    }

    public int From { get; }

    public int To { get; }

    public int Count => To - From + 1;
}
