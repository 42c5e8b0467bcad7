using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament
{
  class FindTournamentItemViewModel
    : BaseFindTournamentItemViewModel
  {
    /// <summary>
    /// Adds the tournament, its id, type text and start date to the shared tournament fields.
    /// </summary>
    public FindTournamentItemViewModel(BLFoundTournament foundTournament, ServerFormatProvider provider)
      : base(foundTournament, provider)
    {
      FoundTournament = foundTournament;
      Type = foundTournament.TourneyTypeName;
      // The start date is shortened relative to now by the tournament date provider.
      Date = string.Format(TournamentDateProvider, "{0}", foundTournament.StartDate);
    }

    public BLFoundTournament FoundTournament { get; }

    public BLBaseGUID TournamentId => FoundTournament.Guid;

    public string Type { get; }

    public string Date { get; }
  }
}
