/*
 * Describes the clan poker tables history report, which loads ClanTablesHistoryReport rows through
 * GET_CLAN_POKER_TABLE_HISTORY under a clan filter. Its single child report is the per-table hands
 * history. Its actions run from viewing hand history and the table, through chat, to closing the
 * table. Every getter builds new objects on each call.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class ClanTablesHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Poker tables history"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CLAN_POKER_TABLE_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(ClanTablesHistoryReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(ClanTablesHistoryReportClanFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clan tables history (Clan Explorer)"); }
        }

        /// <summary>
        /// ClanTableHandHistoryDescriptor is listed here rather than in
        /// ClanExplorerDescriptor.ReportTree. It is the table-level counterpart of the session
        /// hands history under ClanGameSessionDescriptor.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new List<ITreeConfigReportItem>
                {
                    new ClanTableHandHistoryDescriptor()
                };
            }
        }

        /// <summary>
        /// A growable List. This class overrides no DefaultActionType, so it marks no entry as the
        /// default. ClosePokerTableAction stands apart behind the last separator.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new List<ITreeConfigActionItem>()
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
    }
}
