/*
 * Sets up the poker tables history report at the top level of PokerGamesFolder. Its default is the
 * detailed hand history for a table. It offers table group, chat and close actions and nests
 * PokerHandHistoryDescriptor as its one child. PokerBoostPoolsHistoryDescriptor follows the same
 * layout for boost pools.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerTablesHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Poker tables history"; }
        }

        public override Type DefaultActionType
        {
            // Same type as the first ActionTree entry.
            get { return typeof (ViewDetailedHandHistoryForPokerTableAction); }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_TABLE_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof (PokerTableHistoryReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof (PokerTableHistoryForServerReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker tables history (Server Explorer)"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A fresh array is built per read, in three groups split by separators: hand
                // history and table group, sending a chat message and chat history, and closing
                // the table. The space before the parentheses in the first entry has no effect.
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistoryForPokerTableAction (),
                    new OpenPokerTableGroupAction(),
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
                // A new PokerHandHistoryDescriptor is built on each read. The folder does not list
                // it, so this is where it enters the tree.
                return new ITreeConfigReportItem[]
                {
                    new PokerHandHistoryDescriptor()
                };
            }
        }

        #endregion
    }
}
