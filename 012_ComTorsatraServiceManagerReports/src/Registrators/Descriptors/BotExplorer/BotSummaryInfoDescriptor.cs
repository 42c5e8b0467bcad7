/*
 * Describes the bot summary report used as the Bot Explorer root. It loads rows through
 * GET_BOT_SUMMARY into BLBotsList using a GUID-list filter, and it hides the filter.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer
{
    public class BotSummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return ""; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_BOT_SUMMARY;

        /// <summary>
        /// Overridden to false, unlike the other descriptors shown, which leave VisibleFilter
        /// untouched.
        /// </summary>
        public override bool VisibleFilter => false;

        public override Type TargetObjectType => typeof(BLBotsList);
        /// <summary>
        /// BLGUIDListFilter comes from the Reports.Base namespace rather than a bot-specific one.
        /// </summary>
        public override Type FilterReportType => typeof(BLGUIDListFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bot account info (Bot Explorer)");
    }
}
