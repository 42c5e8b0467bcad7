/*
 * Describes the agent revenue settings report, which shows BLAgentRevenueSettings loaded with
 * GET_AGENT_REVENUE_SETTINGS_PARAMETERS. Its filter is hidden and typed IGUIDArray, and it asks
 * for a full reload when objects change. Its only action, ChangeAgentRevenuePercentAction, is also
 * its default action, so the default and the single tree entry name the same action type.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.Summary;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsNestedBalance;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Statistics.RevenueSummary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    public class AgentRevenuePercentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Revenue settings";
            }
        }

        /// <summary>
        /// Hiding the filter and reloading fully match the wallet summary descriptor, which uses
        /// the same IGUIDArray filter type.
        /// </summary>
        public override bool VisibleFilter
        {
            get
            {
                return false;
            }
        }

        public override bool FullReloadByChangedObjects
        {
            get { return true; }
        }        

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_REVENUE_SETTINGS_PARAMETERS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentRevenueSettings); }
        }

        public override Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent revenue settings (Agent Explorer)" });
            }
        }

        /// <summary>
        /// The trailing comma after the single entry is legal C# and adds no element, so the array
        /// holds exactly one action.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                           {
                               new ChangeAgentRevenuePercentAction(),                               
                           };
            }
        }

        /// <summary>
        /// Returns the same type as the sole ActionTree entry. Changing one without the other would
        /// leave the default pointing at an action that is not in the list.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof (ChangeAgentRevenuePercentAction); }
        }
    }
}
