/*
 * Defines the clan explorer: its key, display names, root report and top-level lists of reports
 * and actions. Every getter builds new objects on each read, so no descriptor or action instance
 * is shared between calls. The report list names the per-area descriptors of this folder. Some of
 * them carry their own nested ReportTree and ActionTree, which together form the tree under the
 * root clan report.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    public class ClanExplorerDescriptor : ExplorerDescriptor
    {
        /// <summary>
        /// Id and Name are separate strings: the key reads "ClubExplorer" while the display name is
        /// "Clan Explorer". Editing one leaves the other unchanged.
        /// </summary>
        public override string Id
        {
            get { return "ClubExplorer"; }
        }

        public override string Name
        {
            get { return "Clan Explorer"; }
        }

        public override string ShortName
        {
            get { return "CE"; }
        }

        public override ReportDescriptor RootReport
        {
            get { return new ClanDescriptor(); }
        }

        /// <summary>
        /// Eight entries, kept in this order. ClanTableHandHistoryDescriptor and
        /// ClanGameSessionHandHistoryDescriptor are not listed here. They hang under
        /// ClanTablesHistoryDescriptor and ClanGameSessionDescriptor instead.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new ITreeConfigReportItem[]
                {
                    new JoiningRequestClanDescriptor(),
                    new MemberClanDescriptor(),

                    new ClanBalanceDescriptor(),
                    new ClansGamesBalanceDescriptor(),

                    new ClanGameTemplateDescriptor(),
                    new ClanTablesHistoryDescriptor(),
                    new ClanGameSessionDescriptor(),

                    new AuditLogDescriptor()
                };
            }
        }

        /// <summary>
        /// Typed as IReadOnlyList, unlike the IList used by the per-report descriptors. Nine items
        /// are grouped by ActionSeparator entries, with DeleteClanAction alone in the last group.
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new JoinPlayerAction(),
                    new TransferToMemberAction(),
                    new ActionSeparator(),
                    new CreateClanTableAction(),
                    new ActionSeparator(),
                    new EditClanAction(),
                    new ClanBalanceAdjustmentAction(),
                    new ActionSeparator(),
                    new DeleteClanAction()
                };
            }
        }
    }
}
