/*
 * A single-selection action that opens the live tournament settings as a clone of the selected
 * row. It is allowed only for rows without a series ID, meaning non-satellite rows.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

internal class CloneLiveTournamentAction : SingleSelectionAction
{
  protected override string Permission => "Clone live tournament";

  public override string GetCaption() => "Clone live tournament";

  protected override bool CheckState(BLBase selectedObject)
  {
    // The cast assumes the selected object is always a BLLivePokerTournament.
    return ((BLLivePokerTournament) selectedObject).SeriesId == null;
  }

  protected override void Execute(BLBase selectedObject)
  {
    IServer server = selectedObject.Server;
    BLLivePokerTournament livePokerTournament = (BLLivePokerTournament) selectedObject;
    // Clone receives the row's tournament type together with its Guid, the settings identifier.
    new OpenPokerLiveTournamentSettingActionLogic(server, null, null).Clone(livePokerTournament.TournamentType, livePokerTournament.Guid);
  }
}
