/*
 * Repository over the server held by BaseRepository. It makes two dictionary-service calls: one
 * lists player group names and the other gets the actions of a group.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    internal class PlayerGroupsRepository : BaseRepository
    {
        public PlayerGroupsRepository(IServer server) : base(server)
        {
        }

        public async Task<DictionaryServiceResult<BLPlayerGroupName>> GetPlayerGroupNames()
        {
            DictionaryServiceResult<BLPlayerGroupName> result = await DictionarySimplifiedServiceCall.AsyncCallTask<BLPlayerGroupName>(DictionaryServiceMethodIdCM.LIST_PLAYER_GROUPS_NAMES, server);
            // On success the names are wrapped again in a new result sorted by Name. On failure
            // the service result is dropped and a new default-constructed result is returned, so
            // callers must check IsLoaded.
            return result.IsLoaded ? new DictionaryServiceResult<BLPlayerGroupName>(result.Objects.OrderBy(group => group.Name).ToList()) : new DictionaryServiceResult<BLPlayerGroupName>();
        }

        public Task<DictionaryServiceResult<BLTextSources>> GetPlayerGroupActions(BLBaseGUID groupId, bool onInclusion)
        {
            // Passes the group ID and the inclusion flag as call arguments, and returns the task
            // without awaiting it or sorting the result.
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLTextSources>(DictionaryServiceMethodIdCM.GET_PLAYER_GROUP_ACTIONS, server, groupId, onInclusion);
        }
    }
}
