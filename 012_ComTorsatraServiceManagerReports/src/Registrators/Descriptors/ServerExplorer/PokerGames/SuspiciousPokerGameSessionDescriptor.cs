/*
 * Describes the suspicious poker game sessions report: GET_SUSPICIOUS_POKER_GAME_SESSIONS loads
 * SuspiciousPokerGameSessionReport rows, SuspiciousPokerGameSessionFilter narrows them, and
 * BandedGridReportContext is named as the context type. Two actions are offered on a row, split by
 * a separator. No DefaultActionType is overridden here, so the ReportDescriptor base value
 * applies.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;

using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class SuspiciousPokerGameSessionDescriptor : ReportDescriptor, ITreeConfigReportItem
    {

        public override string Title {
            get {
                return "Suspicious sessions";
            }
        }

        public override MethodId LoadingMethodId {
            get {
                return MethodIdCM.GET_SUSPICIOUS_POKER_GAME_SESSIONS;
            }
        }

        public override Type TargetObjectType {
            get {
                return typeof(SuspiciousPokerGameSessionReport);
            }
        }

        public override Type FilterReportType {
            get {
                return typeof(SuspiciousPokerGameSessionFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo {
            get {
                return new PermissionsInfo("Suspicious sessions (Server Explorer)");
            }
        }

        public override Type ReportContexType {
            get {
                // Overriding ReportContexType replaces the base class's context type for this
                // report only.
                return typeof(BandedGridReportContext);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree {
            get {
                // A new array on every read: the hand history view, a separator, then
                // ViewTableChatHistoryAction. SuspiciousPokerHandDescriptor lists
                // ViewTableHandChatHistoryAction in that place instead.
                return new ITreeConfigActionItem[]
                {
                    new ViewSuspiciousPokerGameSessionHandHistoryAction(),

                    new ActionSeparator(),

                    new ViewTableChatHistoryAction()
                };
            }
        }
    }
}
