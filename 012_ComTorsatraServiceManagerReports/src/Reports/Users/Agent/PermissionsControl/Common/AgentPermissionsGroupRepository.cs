/*
 * The repository wraps two server calls made through SimplifiedServiceCall.AsyncCallTask against
 * the server held by BaseRepository. Each call returns a task whose AsyncCallEventArgs carries
 * IsLoaded and the result objects, which callers check before use.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common
{
    class AgentPermissionsGroupRepository : BaseRepository
    {
        public AgentPermissionsGroupRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> GetAgentPermissionGroups()
        {
            // Group names are requested with a freshly built filter. The results are typed as
            // BLPermissionsGroupName, which is what callers cast them to.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.LIST_AGENT_PERMISSIONS_GROUPS_NAMES,
                server, new object[] { new TPermissionsGroupFilter() }, typeof(BLPermissionsGroupName));
        }

        public Task<AsyncCallEventArgs> ChangeAgentPermissionGroup(ICollection<BLBaseGUID> users, BLBaseGUID permissionGroupId, bool isForAllSubAgents)
        {
            // The arguments go in this order: an agent GUID array converted from the users
            // collection, then the group id, then the sub-agent flag.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CHANGE_AGENTS_PERMISSIONS_GROUP,
                server, new object[] { TLConverter.PrepareGUIDArray(users), permissionGroupId, isForAllSubAgents }, typeof(BLAgentSummaryInfo));
        }
    }
}
