/*
 * Maps a table row to and from its transport form field by field. Places and percents pass through
 * unchanged, while points go through TLConverter's decimal conversions.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.Transport;

internal static class TltPointsTableRowTransportConverter
{
    public static TltPointsTableRow Create(this TTltPointsTableRow transport)
    {
        return new TltPointsTableRow(transport.places, transport.percents, TLConverter.GetDecimal(transport.points));
    }

    public static TTltPointsTableRow CreateTransport(this TltPointsTableRow row)
    {
        return new TTltPointsTableRow
        {
            places = row.Places,
            percents = row.Percents,
            points = TLConverter.PrepareDecimal(row.Points)
        };
    }
}
