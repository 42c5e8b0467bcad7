/*
 * Points the shared status-change flow at Inactive, so only active blocks that share a single
 * category are offered and switched to inactive.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report.ChangeStatus
{
    internal class DeactivateQuickSeatAction : BaseActivateQuickSeatAction
    {
        public override string GetCaption()
         {
             return "Deactivate quick seat";
         }

         protected override string Permission => "Deactivate quick seat";

         protected override QuickSeatBlockStatus Status => QuickSeatBlockStatus.Inactive;

    }
}
