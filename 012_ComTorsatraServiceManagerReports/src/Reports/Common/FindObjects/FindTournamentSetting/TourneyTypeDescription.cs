/*
 * Maps each tourney type to a short code used for tournament settings: Regular to Ts, SitAndGo to
 * Ss, Windfall to Ws, and Live to L.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting
{
  static class TourneyTypeDescription
  {
    public static string Convert(ServerConstants.TourneyTypes tourneyType)
    {
      switch (tourneyType)
      {
        case ServerConstants.TourneyTypes.Regular:
          return "Ts";
        case ServerConstants.TourneyTypes.SitAndGo:
          return "Ss";
        case ServerConstants.TourneyTypes.Windfall:
          return "Ws";
        case ServerConstants.TourneyTypes.Live:
          return "L";
        default:
          // Any unmapped value throws ArgumentOutOfRangeException naming the parameter.
          throw new ArgumentOutOfRangeException(nameof(tourneyType));
      }
    }
  }
}
