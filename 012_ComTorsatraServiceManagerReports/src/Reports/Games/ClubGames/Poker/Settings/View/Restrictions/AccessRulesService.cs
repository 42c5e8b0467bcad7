/*
 * Async wrapper over an AccessRuleRepository created for the given server. The user type and
 * access area types fixed at construction filter the parameterless load. The other overload loads
 * rules by explicit IDs and does not use those filters.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions
{
    internal class AccessRulesService
    {
        private readonly AccessRuleRepository accessRulesRepository;
        private readonly BLBaseGUID userType;
        private readonly BLBaseGUID[] accessAreasTypes;

        public AccessRulesService(IServer server, BLBaseGUID userType, BLBaseGUID[] accessAreasTypes)
        {
            this.userType = userType;
            this.accessAreasTypes = accessAreasTypes;
            accessRulesRepository = new AccessRuleRepository(server);
        }

        /// <summary>
        /// Returns the rules matching the stored user type and access area types.
        /// </summary>
        public async Task<DictionaryServiceResult<BLAccessRuleItem>> LoadAccessRules()
        {
            return await accessRulesRepository.LoadRules(userType, accessAreasTypes);
        }

        public async Task<DictionaryServiceResult<BLAccessRuleItem>> LoadAccessRules(IReadOnlyList<BLBaseGUID> accessRuleIds)
        {
            return await accessRulesRepository.LoadRules(accessRuleIds);
        }
    }
}
