/*
 * Menu action for a game session in the Server Explorer. It is enabled only for room games and
 * opens the session statistics window through the regular-session constructor, which derives the
 * bot flag from the gamer type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewGameSessionStatisticsAction : BaseViewSlotStatisticsAction
    {
        #region BaseViewSlotStatisticsAction members

        protected override string Permission
        {
            get
            {
                return "View casino game session statistics (Server Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selection must be a BLGameSession; the Player Explorer variant reuses this
            // check.
            BLGameSession session = (BLGameSession)selectedObject;
            return IsRoomGame(session.GameName, session.Server);
        }

        protected override void Execute(BLBase selectedObject)
        {
            new ViewGameSessionStatisticsActionLogic(((BLGameSession)selectedObject)).Call();
        }

        #endregion
    }
}
