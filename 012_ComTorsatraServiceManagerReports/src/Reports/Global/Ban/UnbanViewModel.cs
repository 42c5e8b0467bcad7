/*
 * Dialog model for lifting table bans. For a single table with an active ban, it builds a tooltip
 * from the ban record: local ban time, minutes left, initiator and message. The tooltip is worded
 * as a kick when the ban type is the tournament-kick type. After the service call, each returned
 * error is shown separately and the dialog reports a save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class UnbanViewModel : BaseBanViewModel
    {
        public UnbanViewModel(BanUnbanService service, IReadOnlyList<DataForBanUnbanAction> tableInfos, BLBanInfo banInfo)
            : base(service, tableInfos, banInfo)
        {
            // The tooltip area shows only when one row is selected and a ban record exists.
            OperationTooltipVisible = operationTarget == OperationTargetEnum.SingleTable && banInfo != null;
        }

        protected override WebDocPage GetHelpWebPage()
        {
            return WebDocPages.DOCS_URL_BAN_START;
        }

        protected override string GetOperationText()
        {
            return "Unban";
        }

        protected override string GetOperationMessageHeader()
        {
            return "Operation comment:";
        }

        protected override string GetTooltipText()
        {
            string res = string.Empty;
            if (operationTarget == OperationTargetEnum.SingleTable && this.service.IsActiveBan(banInfo))
            {
                // The stored date is converted to local time before it is formatted as hours and
                // minutes.
                DateTime banDate = BanUnbanService.GetLocalDateTime(banInfo.BanDate);
                int banMinutesLeft = BanUnbanService.GetBanMinutesLeft(banInfo);
                res = GetTooltipText(banInfo.Type, banDate, banMinutesLeft, banInfo.Initiator, banInfo.Message);
            }
            return res;
        }

        private string GetTooltipText(BLBaseGUID banType, DateTime banDate, int? minLeft, string adminLogin, string message)
        {
            // A kick at 14:05 reads "Was kicked at 14:05 by" plus the initiator. A ban also states
            // the minutes left in brackets.
            var res = banType.Equals(service.KickFromTournamentBanType) ?
                $"Was kicked at {banDate:HH:mm} by {adminLogin}" :
                $"Was banned at {banDate:HH:mm} ({minLeft} min left) by {adminLogin}";

            // The message line is appended only when the message has text.
            if (!string.IsNullOrEmpty(message))
            {
                res += "\nMessage: \"" + message + "\"";
            }

            return res;
        }

        protected override Task<AsyncCallEventArgs> ExecuteActionTask()
        {
            return service.UnbanPlayerOnTable(entityIds, Comment);
        }

        /// <summary>
        /// Unlike the base, this shows each error in its own message and ends the dialog through
        /// OnSave(true) instead of Close. Every returned object must be a BLUnbanError.
        /// </summary>
        protected override void OnExecuteCompleted(AsyncCallEventArgs args)
        {
            // Every error that comes back is shown.
            if (args.Objects != null && args.Objects.Count > 0)
            {
                foreach (var error in args.Objects.Cast<BLUnbanError>())
                {
                    service.ShowUnbanErrorMessage(error);
                }
            }

            this.OnSave(true);
        }
    }
}
