/*
 * Describes the revenue adjustments report in the agent payment history. It shows
 * BLAgentAdjustmentRevenue rows loaded with GET_AGENT_REVENUE_ADJUSTMENT and declares no actions
 * of its own.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class AgentAdjustmentRevenueForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Revenue adjustments"; }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_AGENT_REVENUE_ADJUSTMENT;
            }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentAdjustmentRevenue); }
        }

        /// <summary>
        /// ExternalCashAdjustmentFilter is also used by the cash adjustments descriptor, so any
        /// change to that filter affects both reports.
        /// </summary>
        public override Type FilterReportType
        {
            get { return typeof(ExternalCashAdjustmentFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent revenue adjustments (Agent Explorer)" });
            }
        }
    }
}
