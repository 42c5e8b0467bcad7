/*
 * Two report actions on the agent report both open the change-permission-group dialog through
 * ChangePermissionsGroupActionLogic. The multi-selection action collects an identifier for each
 * selected agent and uses the server passed in by its caller. The single-selection action takes
 * the selected row's own Guid and that row's Server. Both finish by calling Call, which shows the
 * dialog and starts loading the list of groups.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Groups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Annotation;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.ChangePermissionGroup
{
    /// <summary>
    /// This action is marked for the server provider and as a service-administrator action, and its
    /// Permission text differs from the agent-side action below.
    /// </summary>
    [ActionImplementation(ServiceProvider.Server), TargetReport(typeof(AgentReport)), ServiceAdministrator]
    class ChangeAgentPermissionsGroup : MultiSelectionReportAction
    {
        #region IReportAction Members

        public override string GetCaption()
        {
            return "Change permission group";
        }

        protected override string Permission
        {
            get { return "Change agent permission group (Server Explorer)"; }
        }

        #endregion

        #region IMultiSelectionReportAction Members

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            List<BLBaseGUID> users = new List<BLBaseGUID>();
            // Each selected object is cast to BLAgentSummaryInfo, so a row of any other type
            // throws InvalidCastException. The identifier is AgentInfo.Guid wrapped in a new
            // BLBaseGUID.
            foreach (BLAgentSummaryInfo agent in selectedObjects)
            {
                BLBaseGUID serverGuid = new BLBaseGUID(agent.AgentInfo.Guid);
                users.Add(serverGuid);
            }

            new ChangePermissionsGroupActionLogic(server, users).Call();
        }

        #endregion
    }

    /// <summary>
    /// This is the agent-provider counterpart, with ServiceAdministrator(false). It works on one
    /// selection, and it reads the server from the selected row instead of receiving it as a
    /// parameter.
    /// </summary>
    [ActionImplementation(ServiceProvider.Agent), TargetReport(typeof(AgentReport)), ServiceAdministrator(false)]
    class ChangeAgentPermissionsGroupForAgentAction : SingleSelectionAction
    {
        #region IReportAction Members

        public override string GetCaption()
        {
            return "Change permission group";
        }

        protected override string Permission
        {
            get { return "Change agent permission group (Agent Explorer)"; }
        }
        #endregion

        #region ISingleSelectionReportAction Members

        protected override void Execute(BLBase selectedObject)
        {
            BLAgentSummaryInfo agentSummaryInfo = (BLAgentSummaryInfo)selectedObject;
            BLBaseGUID agent = agentSummaryInfo.Guid;

            new ChangePermissionsGroupActionLogic(agentSummaryInfo.Server, agent).Call();
        }

        #endregion
    }
}
