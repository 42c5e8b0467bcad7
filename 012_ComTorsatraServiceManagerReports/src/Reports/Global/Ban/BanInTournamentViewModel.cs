/*
 * Tournament version of the ban dialog view model. It reuses BanViewModel and changes the help
 * page, the append texts, the tooltips and the server call. Each text depends on the operation
 * target and on whether the tournament has started. Submitting sends kick and pay-prize flags
 * along with the comment and minutes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class BanInTournamentViewModel : BanViewModel
    {
        /// <summary>
        /// These fragments are joined in GetTooltipText; the suffixes are appended only when the
        /// tournament has not started.
        /// </summary>
        private const string SYSTEM_FORCES_PLAYER = "System forces player to 'Sit out'";
        private const string NOT_STARTED_TOURNAMENT = " after tournament starts";
        private const string STARTED_MULTI_TABLE_MODE = " in selected tournaments";
        private const string NOT_STARTED_MULTI_TABLE_MODE = " in selected tournaments after they start";
        private const string SYSTEM_FORCES_PLAYERS = "System forces selected players to 'Sit out'";
        private const string NOT_STARTED_TOURNAMENTS = " after tournaments starts";

        public BanInTournamentViewModel(BanUnbanService service, IReadOnlyList<DataForBanUnbanAction> tableInfos, bool isTournamentStarted, BLBanInfo banInfo = null) 
            : base(service, tableInfos, banInfo)
        {
            IsTournamentStarted = isTournamentStarted;
            // BanViewModel's constructor runs first and has already set BanVisible and
            // OperationTooltipVisible, so this view shows the tournament controls in addition to
            // those.
            BanInTournamentVisible = true;
        }

        /// <summary>
        /// For a started tournament the text depends only on the target. Otherwise it is built from
        /// pieces, e.g. MultipleUser gives "Players will be unregistered, registration of new
        /// entries will be banned".
        /// </summary>
        protected override string GetKickOperationTooltipText()
        {
            if (IsTournamentStarted)
            {
                switch (operationTarget)
                {
                    case OperationTargetEnum.SingleTable:
                        return "System finishes game for player in tournament";
                    case OperationTargetEnum.SingleUser:
                        return "System finishes game for player in selected tournaments";
                    case OperationTargetEnum.MultipleUser:
                        return "System finishes game for selected players in tournaments";
                    default: 
                        return string.Empty;
                }
            }
            else
            {
                string result = "Player";
                if(operationTarget == OperationTargetEnum.MultipleUser)
                {
                    result += "s";
                }

                return result + " will be unregistered, registration of new entries will be banned";
            }
        }

        protected override WebDocPage GetHelpWebPage()
        {
            return WebDocPages.DOCS_URL_BAN_START;
        }

        /// <summary>
        /// Example: a player login followed by the environment name in single quotes, used when one
        /// table entry is targeted.
        /// </summary>
        protected override string GetAppendForSingleTable()
        {
            return PlayerLogin + " in '" + EnvironmentName + "'";
        }

        protected override string GetAppendForSingleUser()
        {
            return PlayerLogin + " in tournaments";
        }

        /// <summary>
        /// Example: SingleUser before the start gives "System forces player to 'Sit out' in
        /// selected tournaments after they start". An unlisted target gives an empty tooltip.
        /// </summary>
        protected override string GetTooltipText()
        {
            switch (operationTarget)
            {
                case OperationTargetEnum.SingleTable:
                    return IsTournamentStarted ? SYSTEM_FORCES_PLAYER : 
                        SYSTEM_FORCES_PLAYER + NOT_STARTED_TOURNAMENT;
                case OperationTargetEnum.SingleUser:
                    return IsTournamentStarted ? SYSTEM_FORCES_PLAYER + STARTED_MULTI_TABLE_MODE : 
                        SYSTEM_FORCES_PLAYER + NOT_STARTED_MULTI_TABLE_MODE;
                case OperationTargetEnum.MultipleUser:
                    return IsTournamentStarted ? SYSTEM_FORCES_PLAYERS : 
                        SYSTEM_FORCES_PLAYERS + NOT_STARTED_TOURNAMENTS;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// entityIds are passed to the service as tournament player ids, together with the kick and
        /// pay-prize choices.
        /// </summary>
        protected override Task<AsyncCallEventArgs> ExecuteActionTask()
        {
            return service.BanPlayerInTournament(entityIds, Comment, MinutesCount, IsKick, PayPrize);
        }
    }
}
