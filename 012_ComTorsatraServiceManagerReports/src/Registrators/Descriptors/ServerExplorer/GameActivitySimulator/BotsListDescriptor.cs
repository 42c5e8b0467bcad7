/*
 * Describes the bots list: GET_BOTS_LIST loads BLBotsList rows filtered by BLBotsListFilter, and
 * the action tree offers lock and unlock actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.GameActivitySimulator
{
    public class BotsListDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overridden implementation

        public override string Title => "Bots list";
        public override MethodId LoadingMethodId => MethodIdCM.GET_BOTS_LIST;
        public override Type TargetObjectType => typeof(BLBotsList);
        public override Type FilterReportType => typeof(BLBotsListFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bots list");
        /// <summary>
        /// OpenExplorerAction, from ReportsBase, is the default action but is not among the
        /// ActionTree entries, so the default and the listed actions are set independently.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenExplorerAction);

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Lock precedes unlock, and both are new instances on every read.
                return new ITreeConfigActionItem[]
            {
                new LockBotAction(),
                new UnlockBotAction(),
            };
            }
        }

        #endregion
    }
}
