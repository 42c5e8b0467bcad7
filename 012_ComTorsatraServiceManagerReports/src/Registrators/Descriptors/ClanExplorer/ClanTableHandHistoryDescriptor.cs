/*
 * Describes the poker hands history for a clan table, which loads BLPokerHand rows through
 * GET_CLAN_POKER_HANDS_HISTORY with a BLPokerHandFilter. It is the child report of
 * ClanTablesHistoryDescriptor. Its short action list begins with the same type as its default
 * action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class ClanTableHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Poker hands history"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CLAN_POKER_HANDS_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLPokerHand); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLPokerHandFilter); }
        }

        /// <summary>
        /// This report shares its title with ClanGameSessionHandHistoryDescriptor, so this
        /// permission name is what keeps the two apart.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker hands history for clan table (Clan Explorer)"); }
        }

        public override Type DefaultActionType
        {
            get { return typeof(ViewDetailedHandHistory); }
        }

        /// <summary>
        /// Three entries: detailed history, a separator, then the hand chat history. The list is a
        /// fixed-size array.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistory(),

                    new ActionSeparator(),
                    new ViewTableHandChatHistoryAction()
                };
            }
        }
    }
}
