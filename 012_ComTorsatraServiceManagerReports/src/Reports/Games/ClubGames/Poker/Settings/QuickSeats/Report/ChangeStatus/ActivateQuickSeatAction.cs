
/*
 * Sets the shared status-change flow's target to Active, so it offers and switches only inactive
 * blocks that share one category.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report.ChangeStatus
{
    internal class ActivateQuickSeatAction : BaseActivateQuickSeatAction
    {
        public override string GetCaption()
        {
            return "Activate quick seat";
        }

        protected override string Permission => "Activate quick seat";

        protected override QuickSeatBlockStatus Status => QuickSeatBlockStatus.Active;
    }
}
