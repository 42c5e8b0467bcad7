/*
 * Describes the chat messages history report. Its BLSlotChatMessage rows load via
 * GET_SLOT_CHAT_MESSAGES_BY_FILTER and are narrowed by a BLSlotChatMessageFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.ChatMessagesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayersChat
{
    /// <summary>
    /// There is no ActionTree or DefaultActionType override, so whatever ReportDescriptor supplies
    /// for those applies here.
    /// </summary>
    public class SlotChatMessagesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Messages history";
        public override Type TargetObjectType => typeof(BLSlotChatMessage);
        public override Type FilterReportType => typeof(BLSlotChatMessageFilter);
        public override MethodId LoadingMethodId => MethodIdCM.GET_SLOT_CHAT_MESSAGES_BY_FILTER;
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Messages history");
    }
}
