/*
 * Describes the agent's prepaid card series report: its title, the method id used to load it, the
 * row and filter types, and the permission entry. It declares no actions.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsSeries;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PrepaidCards
{
    public class PrepaidCardsSeriesForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Prepaid cards series"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_PREPAID_CARDS_SERIES;

        public override Type TargetObjectType => typeof(BLPrepaidCardsSeriesForAgent);

        /// <summary>
        /// Unlike the row type BLPrepaidCardsSeriesForAgent, the filter is the plain
        /// BLPrepaidCardsSeriesFilter with no agent-specific variant.
        /// </summary>
        public override Type FilterReportType => typeof(BLPrepaidCardsSeriesFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent prepaid cards series (Agent Explorer)");
        
    }
}
