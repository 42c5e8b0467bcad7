/*
 * Describes the players-chargebacks report of the agent explorer by overriding ReportDescriptor
 * members with fixed values: a title, the call id that loads it, the row and filter types, and a
 * permission name.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Chargebacks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    public class AgentChargebackForReferredPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Properties

        public override string Title => "Players chargebacks";

        /// <summary>
        /// Goes with TargetObjectType below, which gives BLAgentChargebackForReferredPlayer as the
        /// row type for the data this call id returns.
        /// </summary>
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_CHARGEBACKS_FOR_REFERRED_PLAYERS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentChargebackForReferredPlayer); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLAgentChargebackForReferredPlayersFilter); }
        }

        /// <summary>
        /// The expression body builds a new PermissionsInfo on each read, from a single permission
        /// name string.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new("Chargebacks of referred by agent players s (Agent Explorer)");

        #endregion

       
    }
}
