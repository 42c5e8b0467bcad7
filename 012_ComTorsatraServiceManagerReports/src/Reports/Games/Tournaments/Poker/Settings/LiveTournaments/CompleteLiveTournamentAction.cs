/*
 * A single-selection action that asks for confirmation and then sends an asynchronous server call
 * to complete and hide the selected live tournament. It is shown only for rows with a started,
 * visible tournament. The call is keyed by that tournament's ID, not by the settings ID.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;

using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;

internal class CompleteLiveTournamentAction : SingleSelectionAction
{
  protected override string Permission => "Complete and hide live tournament";

  public override string GetCaption() => "Complete and hide live tournament";

  protected override ActionState CheckActionState(BLBase selectedObject)
  {
    BLLivePokerTournament livePokerTournament = (BLLivePokerTournament) selectedObject;
    // TournamentVisible is nullable, and == true rejects both false and null. Rows built from
    // settings only, which have no TournamentId, are therefore hidden.
    if (livePokerTournament.TournamentId != null && livePokerTournament.TournamentVisible == true)
      return ActionState.Enabled;
    return ActionState.Hidden;
  }

  /// <summary>
  /// Returns true when the user did not answer Yes, so that Execute can return early on cancel.
  /// </summary>
  private static bool ShowMessageDialog(string tournamentName)
  {
    return MessageHelper.ShowQuestionMessage($"Complete and hide '{tournamentName}' live tournament? You cannot enable it again.", "Complete and hide live tournament") != DialogResult.Yes;
  }

  protected override void Execute(BLBase selectedObject)
  {
    BLLivePokerTournament livePokerTournament = (BLLivePokerTournament) selectedObject;
    IServer server = livePokerTournament.Server;
    if (CompleteLiveTournamentAction.ShowMessageDialog(livePokerTournament.Name))
      return;
    // Execute neither waits for nor inspects the result of this call.
    SimplifiedServiceCall.AsyncCall(MethodIdCM.COMPLETE_POKER_LIVE_TOURNAMENT, server, new object[1]
    {
      TLConverter.PrepareGuid(livePokerTournament.TournamentId)
    });
  }
}
