/*
 * Describes the comp points levels list. GET_COMP_POINTS_LEVELS_REPORT loads
 * BLCompPointsLevelsReport rows, and the filter is hidden behind BLEmptyFilter. Two actions are
 * offered: the levels action and a payout details action from the player levels details namespace.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class CompPointsLevelsReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title => "Levels";
        public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_LEVELS_REPORT;
        public override bool VisibleFilter => false;
        public override Type TargetObjectType => typeof(BLCompPointsLevelsReport);
        public override Type FilterReportType => typeof(BLEmptyFilter);
        /// <summary>
        /// The permission name "Levels list" differs from the title "Levels", and the two are
        /// changed independently.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Levels list");

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            { 
                // The levels action comes first in the array and is also the default action below.
                // A fresh array and fresh action instances are created on every read.
                return new ITreeConfigActionItem[] 
                    { 
                        new CompPointsLevelsAction(), 
                        new PlayerLevelPayoutDetailsAction(),
                    };
            }
        }

        public override Type DefaultActionType => typeof(CompPointsLevelsAction);

        #endregion
    }
}
