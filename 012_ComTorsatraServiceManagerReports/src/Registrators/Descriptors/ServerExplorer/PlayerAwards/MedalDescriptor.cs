/*
 * Describes the medals list: LIST_MEDALS loads BLMedalListItem rows filtered by BLMedalFilter.
 * Five actions cover creating, editing, activating, deactivating and deleting medals, with editing
 * as the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerAwards
{
    public class MedalDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title => "Medals list";
        public override MethodId LoadingMethodId => MethodIdCM.LIST_MEDALS;
        public override Type TargetObjectType => typeof(BLMedalListItem);
        public override Type FilterReportType => typeof(BLMedalFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Medals list");

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Create comes first and delete last, with no ActionSeparator between entries,
                // unlike the jackpot and simulator lists. Each read builds a new array of new
                // action objects.
                return new ITreeConfigActionItem[]
                {
                    new CreateMedalGridAction(),
                    new EditMedalAction(),
                    new ActivateMedalAction(),
                    new DeactivateMedalAction(),
                    new DeleteMedalAction(),
                };
            }
        }

        public override Type DefaultActionType => typeof(EditMedalAction);

        #endregion
    }
}
