using System;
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
    /// Adds id, type text and a date shown in the server time zone to the shared tournament fields.
    /// </summary>
    public FindTournamentItemViewModel(BLFoundTournament foundTournament, ServerFormatProvider provider)
      : base(foundTournament, provider)
    {
      Id = foundTournament.Id;
      Type = foundTournament.TypeString;
      // The raw tournament date is converted and then formatted using the provider's time zone, so
      // the text matches server time and not the local clock.
      Date = foundTournament.TournamentDate.ToDateTime().FormatTournamentDate(provider.TimeZone);
    }

    public int Id { get; }

    public string Type { get; }

    public string Date { get; }
  }
}
