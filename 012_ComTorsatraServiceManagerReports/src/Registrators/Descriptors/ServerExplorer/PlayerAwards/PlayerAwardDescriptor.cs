/*
 * Describes the awards list: LIST_PLAYER_AWARDS loads BLPlayerAward rows filtered by
 * BLPlayerAwardFilter, with actions to award players and to remove awards.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerAwards
{
    public class PlayerAwardDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title => "Awards list";
        public override MethodId LoadingMethodId => MethodIdCM.LIST_PLAYER_AWARDS;
        public override Type TargetObjectType => typeof(BLPlayerAward);
        public override Type FilterReportType => typeof(BLPlayerAwardFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Awards list (Server Explorer)");
        /// <summary>
        /// The default is OpenExplorerAction, which is not in ActionTree; the listed award and
        /// removal actions are separate from it.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenExplorerAction);

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // AwardPlayerMultiAction also appears in the jackpots history action tree, so
                // changes to that class reach both lists.
                return new ITreeConfigActionItem[]
                {
                    new AwardPlayerMultiAction(),
                    new RemoveAwardAction(),
                };
            }
        }

        #endregion
    }
}
