/*
 * Describes the windfall actions history report for the poker windfall explorer. It gives the
 * title, loading method, row and filter types, and a permission name.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.ActionsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PokerWindfallExplorer
{
    /// <summary>
    /// This class has no access modifier, so it is internal to its assembly.
    /// </summary>
    class PokerWindfallActionsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Actions history"; } }
        /// <summary>
        /// This returns true explicitly, unlike the descriptors that hide their filter by returning
        /// false.
        /// </summary>
        public override bool VisibleFilter { get { return true; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_WINDFALL_ACTIONS_HISTORY; } }
        public override Type TargetObjectType { get { return typeof(BLPokerWindfallAction); } }
        public override Type FilterReportType { get { return typeof(BLPokerWindfallActionsHistoryFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Actions History (Windfall Explorer)"); } }
    }
}
