/*
 * Base for clan actions that switches them off for deleted clans. CheckState casts the selection
 * to IClanReport, gets the session constants for that report's server, and allows the action only
 * when the report's StatusId differs from the Deleted clan status.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    internal abstract class ClanAction: SingleSelectionAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            var report = (IClanReport) selectedObject;
            var constants = SessionDataCache.Instance[report.Server].Constants;

            // Equals is called on StatusId, so a report with a null StatusId throws here rather
            // than returning false.
            return !report.StatusId.Equals(constants.ClanStatuses.Deleted);
        }
    }
}
