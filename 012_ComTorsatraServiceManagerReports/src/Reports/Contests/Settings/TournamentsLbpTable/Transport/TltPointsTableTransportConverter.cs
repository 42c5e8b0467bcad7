/*
 * Maps a points table to and from its transport form. Each row goes through the row converter and
 * losers' points through TLConverter, while the condition is copied unchanged. Rows become a list
 * on the way in and an array on the way out.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.Transport;

internal static class TltPointsTableTransportConverter
{
    public static TltPointsTable Create(this TTltPointsTable transport)
    {
        return new TltPointsTable(transport.rows.Select(row => row.Create()).ToList())
        {
            Condition = transport.condition,
            LosersPoints = TLConverter.GetDecimal(transport.losersPoints)
        };
    }

    public static TTltPointsTable CreateTransport(this TltPointsTable table)
    {
        return new TTltPointsTable()
        {
            rows = table.Rows.Select(row => row.CreateTransport()).ToArray(),
            condition = table.Condition,
            losersPoints = TLConverter.PrepareDecimal(table.LosersPoints)
        };
    }
}
