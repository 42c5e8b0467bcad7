/*
 * Describes the jackpots history report, loading BLJackpotAdjustments rows via
 * LIST_JACKPOT_ADJUSTMENTS with a BLJackpotAdjustmentsFilter. Its block-bodied getters behave like
 * the expression bodies used elsewhere, each returning a fixed value.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.JackpotAdjustments;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Jackpots
{
    public class JackpotAdjustmentsDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title { get { return "Jackpots history"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.LIST_JACKPOT_ADJUSTMENTS; } }
        public override Type TargetObjectType { get { return typeof(BLJackpotAdjustments); } }
        public override Type FilterReportType { get { return typeof(BLJackpotAdjustmentsFilter); } }

        /// <summary>
        /// The permission name "Jackpot winnings and adjustments" differs from the title "Jackpots
        /// history", and a new instance is built per read.
        /// </summary>
        public override PermissionsInfo PermissionsInfo { get { return new PermissionsInfo("Jackpot winnings and adjustments"); } }

        /// <summary>
        /// OpenObjectAction is the default action, although the action tree lists only
        /// AwardPlayerMultiAction, the same award action the awards list offers.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenObjectAction);

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new AwardPlayerMultiAction(),
                };
            }
        }

        #endregion
    }
}
