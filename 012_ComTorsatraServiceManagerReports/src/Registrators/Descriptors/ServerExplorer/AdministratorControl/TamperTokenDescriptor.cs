/*
 * Describes the tamper token maintenance report. GET_TAMPER_TOKENS_MAINTENANCE_REPORT loads
 * BLTamperToken rows under BLTamperTokenFilter, and three actions edit a token's comment, renew it
 * or close it.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AdministratorControl
{
    public class TamperTokenDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <summary>
        /// Title writes "Tampertoken" while the permission name writes "TamperToken"; the two
        /// literals are independent.
        /// </summary>
        public override string Title => "Tampertoken maintenance";


        public override MethodId LoadingMethodId => MethodIdCM.GET_TAMPER_TOKENS_MAINTENANCE_REPORT;

        public override Type TargetObjectType => typeof(BLTamperToken);

        public override Type FilterReportType => typeof(BLTamperTokenFilter);


        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("TamperToken maintenance")
        {
        };

        /// <summary>
        /// The default is RenewTokenAction, which is the second tree entry, not the first.
        /// </summary>
        public override Type DefaultActionType => typeof(RenewTokenAction);

        /// <summary>
        /// There are no separators, so all three actions form a single group. A new array is built
        /// on each read.
        /// </summary>
        public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditTamperTokenCommentAction(),
            new RenewTokenAction(),
            new CloseTampeTokenAction()
        };
    }
}
