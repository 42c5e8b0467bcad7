/*
 * Player Explorer variant of the game session action that inherits its enable check and window
 * opening and changes only the permission text.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewPlayerGameSessionStatisticsAction : ViewGameSessionStatisticsAction
    {
        #region BaseViewSlotStatisticsAction members

        protected override string Permission
        {
            get
            {
                return "View casino game session statistics (Player Explorer)";
            }
        }

        #endregion
    }
}
