using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Loads player access rules for one access area. The player user type is resolved once from
    /// the server's session constants when the service is built, and each load reuses it.
    /// </summary>
    internal class PlayerAccessRuleService
    {
        private readonly AccessRuleRepository accessRuleRepository;
        private readonly BLUserTypes userTypes;

        public PlayerAccessRuleService(IServer server)
        {
            accessRuleRepository = new AccessRuleRepository(server);
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            userTypes = constants.UserTypes;
        }

        public Task<DictionaryServiceResult<BLAccessRuleItem>> LoadAccessRules(BLBaseGUID accessRuleArea)
        {
            // The repository takes a list of areas, so the single area is wrapped in a one-item
            // list.
            var accessAreas = new List<BLBaseGUID> { accessRuleArea };
            return accessRuleRepository.LoadRules(userTypes.Player, accessAreas);
        }
    }
}
