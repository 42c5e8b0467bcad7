/*
 * Describes the suspicious poker hands report in the same shape as
 * SuspiciousPokerGameSessionDescriptor: GET_SUSPICIOUS_POKER_HANDS loads SuspiciousPokerHandReport
 * rows, SuspiciousPokerHandReportFilter narrows them and SuspiciousPokerHandReportContext is the
 * context type. Two row actions are listed, and the default action is left to the base class.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

using Com.Torsatra.ServiceManager.Reports.Base;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    /// <summary>
    /// The class has no access modifier, so it is internal and can only be referenced from within
    /// its own assembly.
    /// </summary>
    class SuspiciousPokerHandDescriptor : ReportDescriptor, ITreeConfigReportItem
    {

        public override string Title {
            get {
                return "Suspicious hands";
            }
        }

        public override MethodId LoadingMethodId {
            get {
                return MethodIdCM.GET_SUSPICIOUS_POKER_HANDS;
            }
        }

        public override Type TargetObjectType {
            get {
                return typeof(SuspiciousPokerHandReport);
            }
        }

        public override Type FilterReportType {
            get {
                return typeof(SuspiciousPokerHandReportFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo {
            get {
                return new PermissionsInfo("Suspicious hands (Server Explorer)");
            }
        }

        public override Type ReportContexType {
            get {
                return typeof(SuspiciousPokerHandReportContext);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree {
            get {
                // Built anew on each read; ViewTableHandChatHistoryAction stands where the
                // sessions report has ViewTableChatHistoryAction.
                return new ITreeConfigActionItem[]
                {
                    new ViewSuspiciousPokerHandHistoryAction(),

                    new ActionSeparator(),
                    
                    new ViewTableHandChatHistoryAction()
                };
            }
        }
    }
}
