/*
 * Describes the clan tables history report: ClanTablesHistoryReport rows loaded through
 * GET_CLAN_POKER_TABLE_HISTORY and filtered by ClanTablesHistoryReportServerFilter. ReportTree
 * nests ClanTableHandHistoryDescriptor beneath it. ActionTree offers hand history, table view,
 * sending and viewing chat, and closing the table. Unlike ClanGameSessionDescriptor it does not
 * override DefaultActionType, so that value comes from ReportDescriptor.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    class ClanTablesHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title => "Clan tables history";

        public override MethodId LoadingMethodId => MethodIdCM.GET_CLAN_POKER_TABLE_HISTORY;

        public override Type TargetObjectType => typeof(ClanTablesHistoryReport);

        public override Type FilterReportType => typeof(ClanTablesHistoryReportServerFilter);

        /// <summary>
        /// A new PermissionsInfo is made on each read.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Clan tables history (Server Explorer)");

        /// <summary>
        /// Builds a new List holding one ClanTableHandHistoryDescriptor on every read, so each call
        /// yields a separate child instance.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                var listIterator = new List<ITreeConfigReportItem>
                {
                    new ClanTableHandHistoryDescriptor()
                };

                return listIterator;
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Five actions in three groups, split by two separators, with
                // ClosePokerTableAction alone in the last group. It is returned as a List, so
                // unlike the array menus a caller can add to it.
                return new List<ITreeConfigActionItem>
                {
                    new ViewDetailedHandHistoryForPokerTableAction(),
                    new ViewClanTableAction(),
                    new ActionSeparator(),
                    new SendChatMessageTableAction(),
                    new ViewTableChatHistoryAction(),
                    new ActionSeparator(),
                    new ClosePokerTableAction()
                };
            }
        }
        #endregion ITreeConfigReportItem members
    }
}
