/*
 * Describes two agent explorer reports. The first lists players referred to an agent and offers
 * activation and transfer actions; the second breaks revenue down by players' games and shows it
 * through a banded grid context. Both return constants from their ReportDescriptor overrides,
 * pairing a MethodIdCM loading id with a row type and a filter type. Both name their permission
 * with the single-string PermissionsInfo form.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    public class AgentReferredPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Referred players"; }
        }

        /// <summary>
        /// Loads through GET_AGENT_REVENUE_FROM_PLAYERS although the rows are BLAgentReferredPlayer
        /// and the filter is BLAgentRevenueFromPlayersFilter. The id, row type and filter type are
        /// set independently, so nothing ties them together at compile time.
        /// </summary>
        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_AGENT_REVENUE_FROM_PLAYERS;
            }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentReferredPlayer); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLAgentRevenueFromPlayersFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Referred to agent players (Agent Explorer)");
            }
        }

        /// <summary>
        /// OpenExplorerAction is the default action, and it is not one of the entries in ActionTree
        /// below.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(OpenExplorerAction); }
        }

        #region ITreeConfigReportItem Members

        /// <summary>
        /// Builds a fresh array on each get. Activation and deactivation come first, then a
        /// separator, then the action that creates a transfer between the agent and a player.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                           {
                               new ActivateAgentRefferedPlayerAction(),
                               new DeactivateAgentRefferedPlayerAction(),
                               new ActionSeparator(),
                               new CreateTransferBetweenAgentAndPlayerAction()
                           };
            }
        }
        
        #endregion
    }


    public class AgentRevenueFromPlayersGamesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Revenue from players games"; }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_AGENT_REVENUE_FROM_PLAYERS_GAMES;
            }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentRevenuePlayersGame); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLAgentRevenuePlayersGameFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Revenue from players games (Agent Explorer)");
            }
        }

        /// <summary>
        /// This is the only descriptor in the group that overrides the report context; it chooses
        /// BandedGridReportContext in place of the context type ReportDescriptor would otherwise
        /// give.
        /// </summary>
        public override Type ReportContexType
        {
            get
            {
                return typeof(BandedGridReportContext);
            }
        }
    }
}
