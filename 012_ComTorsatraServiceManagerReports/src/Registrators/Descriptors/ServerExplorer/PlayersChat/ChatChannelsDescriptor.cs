/*
 * Registers the chat-channels report, which loads BLChatChannel rows through
 * GET_CHAT_CHANNELS_REPORT with an empty filter that is kept hidden. EditChatChannelsAction is
 * both the only listed action and the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayersChat
{
    public class ChatChannelsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Chat channels";

        public override Type TargetObjectType => typeof(BLChatChannel);

        /// <summary>
        /// BLEmptyFilter pairs with VisibleFilter being false below, so the report takes no filter
        /// input.
        /// </summary>
        public override Type FilterReportType => typeof(BLEmptyFilter);

        public override MethodId LoadingMethodId => MethodIdCM.GET_CHAT_CHANNELS_REPORT;

        public override bool VisibleFilter => false;

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Chat channels");

        /// <summary>
        /// A new single-entry array is built on each read, and its EditChatChannelsAction also
        /// serves as DefaultActionType.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new EditChatChannelsAction()
            };

        public override Type DefaultActionType => typeof(EditChatChannelsAction);
    }
}
