/*
 * Ban dialog view model for table sessions. It sets the base dialog's visibility flags, provides
 * the fixed texts and help page, and submits through BanPlayerOnTable. BanInTournamentViewModel
 * derives from it and keeps the "Ban" operation text and message header.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class BanViewModel : BaseBanViewModel
    {
        private const string OPERATION_TOOLTIP_TEXT_FOR_SINGLE_TABLE = 
            "System automatically makes 'Fold' and kick player out at the end of the hand";

        private const string OPERATION_TOOLTIP_TEXT_FOR_MULTIPLE_PLAYERS = 
            "System automatically makes 'Fold' and kick selected players out at the end of the hand";

        public BanViewModel(BanUnbanService service, IReadOnlyList<DataForBanUnbanAction> tableInfos,
            BLBanInfo banInfo = null) : base(service, tableInfos, banInfo)
        {
            BanVisible = true;
            OperationTooltipVisible = true;
        }

        protected override WebDocPage GetHelpWebPage()
        {
            return WebDocPages.DOCS_URL_BAN_START;
        }

        protected override string GetOperationText()
        {
            return "Ban";
        }

        protected override string GetOperationMessageHeader()
        {
            return "Message for player:";
        }

        /// <summary>
        /// MultipleUser gets the plural text; every other target, including SingleUser, gets the
        /// single-player text.
        /// </summary>
        protected override string GetTooltipText()
        {
            return operationTarget == OperationTargetEnum.MultipleUser ? OPERATION_TOOLTIP_TEXT_FOR_MULTIPLE_PLAYERS 
                : OPERATION_TOOLTIP_TEXT_FOR_SINGLE_TABLE;
        }

        /// <summary>
        /// entityIds are sent as game session ids, with Comment as the player message and
        /// MinutesCount as the ban length.
        /// </summary>
        protected override Task<AsyncCallEventArgs> ExecuteActionTask()
        {
            return service.BanPlayerOnTable(entityIds, Comment, MinutesCount);
        }
    }
}
