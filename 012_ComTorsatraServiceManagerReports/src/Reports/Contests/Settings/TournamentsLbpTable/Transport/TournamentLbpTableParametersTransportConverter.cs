/*
 * Converts tournament LBP table contest parameters between the transport type and the settings
 * model, in both directions. Create turns each transport table into a points table through
 * TltPointsTableTransportConverter, and attaches points multipliers only when the transport
 * carries them. CreateTransport does the reverse, always filling pointsMultipliers from the
 * model's PointsMultipliers.
 */
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.Transport
{
  internal static class TournamentLbpTableParametersTransportConverter
  {
    public static TournamentLbpTableContestSettingParameters Create(this TransportLayer.TTltParameters transport, BizLogic.IServer server)
    {
      // Table order is kept, so the first transport table stays the first table in the settings.
      TournamentLbpTableContestSettingParameters result = new TournamentLbpTableContestSettingParameters(transport.tables.Select(table => TltPointsTableTransportConverter.Create(table)).ToList());

      // A null multiplier array leaves the result without multipliers instead of failing inside
      // the multipliers converter.
      if (transport.pointsMultipliers != null)
        result.SetPointsMultipliers(Reports.Contests.Settings.Multipliers.Transport.PointsMultipliersTransportConverter.Create(transport.pointsMultipliers));

      return result;
    }

    public static TransportLayer.TTltParameters CreateTransport(this TournamentLbpTableContestSettingParameters contestSettingParameters)
    {
      return new TransportLayer.TTltParameters
      {
        tables = contestSettingParameters.Tables.Select(table => TltPointsTableTransportConverter.CreateTransport(table)).ToArray(),
        pointsMultipliers = Reports.Contests.Settings.Multipliers.Transport.PointsMultipliersTransportConverter.CreateTransport(contestSettingParameters.PointsMultipliers)
      };
    }
  }
}
