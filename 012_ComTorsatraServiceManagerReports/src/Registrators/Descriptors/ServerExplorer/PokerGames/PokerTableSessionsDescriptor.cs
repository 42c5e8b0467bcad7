/*
 * Sets up the poker table sessions report at the top level of PokerGamesFolder. Its default action
 * and full action list match PokerBoostPoolSessionsDescriptor entry for entry. It differs in
 * loading id, row and filter types, permission text, and in nesting
 * PlayerPokerHandHistoryDescriptor as its one child.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerTableSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Poker table sessions"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_GAME_SESSIONS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(PokerGameSessionReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(PokerGameSessionsReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker game sessions"); }
        }

        public override Type DefaultActionType
        {
            // Same type as the first ActionTree entry.
            get { return typeof (ViewDetailedHandHistoryForPokerSessionAction); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A new array is built on each read, in four groups split by separators: detailed
                // hand history, table chat history, captcha request and history, and ban and unban
                // on the table. An array-backed IList throws NotSupportedException on Add or
                // Remove, so changes mean editing this initializer.
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistoryForPokerSessionAction(),
                    new ActionSeparator(),
                    new ViewTableChatHistoryAction(),
                    new ActionSeparator(), 
                    new AskCaptchaPokerSessionAction(), 
                    new ViewCaptchaHistoryPokerSessionAction(),
                    new ActionSeparator(), 
                    new BanOnTableAction(), 
                    new UnbanOnTableAction()
                };
            }
        }

        public override System.Collections.Generic.ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                // PlayerPokerHandHistoryDescriptor is built with no arguments. The trailing comma
                // after it is legal and adds no second element.
                return new ITreeConfigReportItem[]
                {
                    new PlayerPokerHandHistoryDescriptor(),
                };
            }
        }

        #endregion
    }
}
