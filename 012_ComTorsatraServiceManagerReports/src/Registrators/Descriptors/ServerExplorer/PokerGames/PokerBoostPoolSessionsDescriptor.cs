/*
 * Sets up the poker boost pool sessions report: a fixed title, loading id, row and filter types,
 * permission name, default action, action list and one child report. PokerGamesFolder lists it at
 * its top level next to PokerTableSessionsDescriptor. The two share the same DefaultActionType and
 * the same ActionTree entries in the same order. They differ in loading id, row and filter types,
 * permission text and child descriptor.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerBoostPoolSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Poker boost pools sessions"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_BOOST_POOLS_SESSIONS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(PokerBoostPoolSessionReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(PokerBoostPoolSessionsReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker boost pools sessions"); }
        }

        public override Type DefaultActionType
        {
            // Matches the first entry of ActionTree.
            get { return typeof(ViewDetailedHandHistoryForPokerSessionAction); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A fresh array is built on each read. The separators split it into four groups:
                // hand history, table chat history, captcha request and history, and table ban and
                // unban. An array-backed IList rejects Add and Remove, so a change means editing
                // this initializer.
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
                // The child is built with a text argument, passed as given, unlike the
                // parameterless PlayerPokerHandHistoryDescriptor used by
                // PokerTableSessionsDescriptor. The trailing comma is legal C# and adds no second
                // element, so the array holds exactly one child.
                return new ITreeConfigReportItem[]
                {
                    new PlayerPokerBoostPoolHandHistoryDescriptor("Poker hands history for boost pools sessions (Server Explorer)"),
                };
            }
        }

        #endregion
    }
}
