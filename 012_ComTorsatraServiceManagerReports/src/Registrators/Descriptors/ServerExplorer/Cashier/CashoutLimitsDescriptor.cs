/*
 * Supplies the settings for the cashout limits settings report: GET_CASHOUT_LIMITS loads
 * CashoutLimitsReport as the row type, with an empty filter and one edit action as the default. It
 * also requests a full reload when objects change.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class CashoutLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Cashout limits settings";

        public override MethodId LoadingMethodId => MethodIdCM.GET_CASHOUT_LIMITS;

        public override Type TargetObjectType => typeof(CashoutLimitsReport);

        public override Type FilterReportType => typeof(BLEmptyFilter);

        /// <summary>
        /// Of the descriptors here, only this one sets FullReloadByChangedObjects to true.
        /// </summary>
        public override bool FullReloadByChangedObjects => true;

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Cashout limits settings (Server Explorer)");

        /// <summary>
        /// The single edit action, also named by DefaultActionType below.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
                                                                   {
                                                                       new EditCashoutLimitsAction()
                                                                   };

        public override Type DefaultActionType => typeof(EditCashoutLimitsAction);
    }
}
