/*
 * Sets up the poker boost pools history report, which PokerGamesFolder lists at its top level. It
 * has the same layout as PokerTablesHistoryDescriptor: the same default action, the same
 * separators, chat and close actions, and one hand-history child. It loads through
 * GET_POKER_BOOST_POOLS_HISTORY, opens pool settings instead of the table group, and nests
 * PokerBoostPoolHandHistoryDescriptor. The folder does not list that child itself.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerBoostPoolsHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Poker boost pools history"; }
        }

        public override Type DefaultActionType
        {
            // Same type as the first ActionTree entry. This property comes before LoadingMethodId
            // here but after it in some sibling descriptors; member order has no effect on the
            // overrides.
            get { return typeof(ViewDetailedHandHistoryForPokerTableAction); }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_BOOST_POOLS_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(PokerBoostPoolHistoryReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(PokerBoostPoolsHistoryReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker boost pools history (Server Explorer)"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A new array is built per read. Its seven entries form three groups split by
                // separators: hand history and pool settings, sending a chat message and chat
                // history, and closing the table.
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistoryForPokerTableAction(),
                    new OpenPokerPoolSettingsAction(),
                    new ActionSeparator(), 
                    new SendChatMessageTableAction(),
                    new ViewTableChatHistoryAction(),
                    new ActionSeparator(),
                    new ClosePokerTableAction()
                };
            }
        }

        public override System.Collections.Generic.ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                // One child, a new PokerBoostPoolHandHistoryDescriptor on each read. That child
                // declares no ReportTree of its own, so the nesting stops there.
                return new ITreeConfigReportItem[]
                {
                    new PokerBoostPoolHandHistoryDescriptor()
                };
            }
        }

        #endregion
    }
}
