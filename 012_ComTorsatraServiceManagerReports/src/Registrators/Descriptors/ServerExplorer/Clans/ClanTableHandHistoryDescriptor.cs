/*
 * Describes the poker hands history entry nested under clan tables history: BLPokerHand rows
 * loaded through GET_CLAN_POKER_HANDS_HISTORY and filtered by BLPokerHandFilter. It shares its
 * title and default action with ClanGameSessionHandHistoryDescriptor, but loads table hands rather
 * than per-player hands and has a shorter menu. ClanTablesHistoryDescriptor returns a new instance
 * of it from its ReportTree.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    // ------------------------------------------------------------------------------------------------
    #region ClanTableHandHistoryDescriptor
    // ------------------------------------------------------------------------------------------------

    class ClanTableHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        { get { return "Poker hands history"; } }

        /// <summary>
        /// Table-level loading method. The session child uses GET_CLAN_PLAYERS_POKER_HANDS_HISTORY
        /// instead.
        /// </summary>
        public override MethodId LoadingMethodId
        { get { return MethodIdCM.GET_CLAN_POKER_HANDS_HISTORY; } }

        public override Type TargetObjectType
        { get { return typeof(BLPokerHand); } }

        public override Type FilterReportType
        { get { return typeof(BLPokerHandFilter); } }

        /// <summary>
        /// The permission name ends in clan table and differs from the session variant's name,
        /// although the titles match.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Poker hands history for clan table (Server Explorer)"); } }

        public override Type DefaultActionType
        {
            get { return typeof(ViewDetailedHandHistory); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Two actions split by one separator. ViewDetailedHandHistory comes first and is
                // the same type DefaultActionType returns.
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistory(),
                    new ActionSeparator(),
                    new ViewTableHandChatHistoryAction()
                };
            }
        }
        #endregion ITreeConfigReportItem members
    }
    #endregion ClanTableHandHistoryDescriptor
}
