/*
 * Serves as the common base for single-selection actions that open a detailed hand history. It
 * supplies the caption and the permission name; each subclass implements Execute.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal abstract class BaseViewDetailedHandHistoryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View detailed hand history";
        }

        protected override string Permission => "View detailed hands history";
    }
}
