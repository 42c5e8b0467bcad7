/*
 * Supplies the settings for the cashout page settings report: GET_CASHOUT_PAGE_SETTINGS loads
 * CashoutPageSettingsReport, with an empty, hidden filter and one edit action as the default. The
 * action list is a List, not an array.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class CashoutPageSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Cashout page settings";

        public override MethodId LoadingMethodId => MethodIdCM.GET_CASHOUT_PAGE_SETTINGS;

        public override Type TargetObjectType => typeof(CashoutPageSettingsReport);

        public override Type FilterReportType => typeof(BLEmptyFilter);

        /// <summary>
        /// Set to false, matching the BLEmptyFilter filter type above.
        /// </summary>
        public override bool VisibleFilter => false;

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Cashout page settings (Server Explorer)");

        /// <summary>
        /// A List is returned where the other descriptors return arrays, so callers can add to or
        /// remove from this result. Each read builds a new list, so such changes do not persist.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new List<ITreeConfigActionItem>
                                                                   {
                                                                       new EditCashoutPageSettingsAction()
                                                                   };

        public override Type DefaultActionType => typeof(EditCashoutPageSettingsAction);
    }
}
