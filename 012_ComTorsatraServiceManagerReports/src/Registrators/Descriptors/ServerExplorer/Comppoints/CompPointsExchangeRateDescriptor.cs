/*
 * Describes the comp points exchange rates list as a tree item with one edit action, which is also
 * its default action. It loads through LIST_COMP_POINTS_EXCHANGE_RATES, hides its filter and pairs
 * that with BLEmptyFilter, so the list takes no filter input.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class CompPointsExchangeRateDescriptor: ReportDescriptor, ITreeConfigReportItem
	{
        #region Overriden implementation

        public override string Title { get { return "Exchange rates"; } }
        /// <summary>
        /// Overridden to true here, while the other descriptors shown leave this value to the base
        /// class.
        /// </summary>
        public override bool FullReloadByChangedObjects { get { return true; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.LIST_COMP_POINTS_EXCHANGE_RATES; } }
        public override bool VisibleFilter { get { return false; } }
        public override Type TargetObjectType { get { return typeof(BLCompPointsExchangeRate); } }
        public override Type FilterReportType { get { return typeof(BLEmptyFilter); } }

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Comp points exchange rates");

        public override IList<ITreeConfigActionItem> ActionTree
        {
            // Each read returns a new one-element array holding a new EditExchangeRatesAction.
            get { return new ITreeConfigActionItem[] { new EditExchangeRatesAction() }; }
        }

        /// <summary>
        /// Names the same type that ActionTree holds, so renaming or removing that action touches
        /// both places.
        /// </summary>
        public override Type DefaultActionType => typeof(EditExchangeRatesAction);

        #endregion
    }
}
