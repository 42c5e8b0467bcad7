/*
 * Describes the poker hands history entry nested under clan game sessions: BLPlayerPokerHand rows
 * loaded through GET_CLAN_PLAYERS_POKER_HANDS_HISTORY and filtered by BLPlayerPokerHandFilter. Its
 * default action is ViewDetailedHandHistory, which also heads the action menu, and the menu ends
 * with AwardPlayerMultiAction. It shares its title with ClanTableHandHistoryDescriptor but differs
 * in row type, loading method and its extra captcha and award actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    // ------------------------------------------------------------------------------------------------
    #region ClanGameSessionHandHistoryDescriptor
    // ------------------------------------------------------------------------------------------------

    class ClanGameSessionHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        { get { return "Poker hands history"; } }

        /// <summary>
        /// Loads per-player hands. ClanTableHandHistoryDescriptor uses GET_CLAN_POKER_HANDS_HISTORY
        /// for table hands instead.
        /// </summary>
        public override MethodId LoadingMethodId
        { get { return MethodIdCM.GET_CLAN_PLAYERS_POKER_HANDS_HISTORY; } }

        /// <summary>
        /// The row type BLPlayerPokerHand pairs with the BLPlayerPokerHandFilter filter type below.
        /// </summary>
        public override Type TargetObjectType
        { get { return typeof(BLPlayerPokerHand); } }

        public override Type FilterReportType
        { get { return typeof(BLPlayerPokerHandFilter); } }

        /// <summary>
        /// This permission name differs from the one in ClanTableHandHistoryDescriptor, even though
        /// both titles read Poker hands history.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Poker hands history for clan session (Server Explorer)"); } }

        public override Type DefaultActionType
        {
            get { return typeof(ViewDetailedHandHistory); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Four actions, each in its own group, separated by three separators.
                // ViewDetailedHandHistory is the same type DefaultActionType returns, and a new
                // array is built on each read.
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistory(),
                    new ActionSeparator(),
                    new ViewTableHandChatHistoryAction(),
                    new ActionSeparator(),
                    new ViewCaptchaHistoryPokerHandAction(),
                    new ActionSeparator(),
                    new AwardPlayerMultiAction()
                };
            }
        }
        #endregion ITreeConfigReportItem members
    }
    #endregion ClanGameSessionHandHistoryDescriptor
}
