/*
 * Loads access rule items and checks user access through asynchronous server calls. Three
 * LoadRules overloads narrow to one that builds a BLAccesRuleItemArgs from a user type and
 * optional access areas. A fourth overload requests rules by their own ids instead. Each method
 * returns the call's task without awaiting it, so the caller must await or continue it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.CheckAccess;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class AccessRuleRepository : BaseRepository
    {
        public AccessRuleRepository(IServer server) : base(server)
        {
        }

        public Task<DictionaryServiceResult<BLAccessRuleItem>> LoadRules(BLBaseGUID userType)
        {
            // The cast selects the collection overload, and the null for "no areas" is passed on
            // into the transport args.
            return LoadRules(userType, (ICollection<BLBaseGUID>)null);
        }

        public Task<DictionaryServiceResult<BLAccessRuleItem>> LoadRules(BLBaseGUID userType, BLBaseGUID accessAreasId)
        {
            // Wraps the single area in a one-element array, so an id X is sent as { X }.
            return LoadRules(userType, new[] { accessAreasId });
        }

        public Task<DictionaryServiceResult<BLAccessRuleItem>> LoadRules(BLBaseGUID userType, ICollection<BLBaseGUID> accessAreasIds)
        {
            var transport = new BLAccesRuleItemArgs(userType, accessAreasIds);
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLAccessRuleItem>(
                DictionaryServiceMethodIdCM.GET_USER_ACCESS_RULE_ITEMS,
                server,
                transport);
        }

        public Task<DictionaryServiceResult<BLAccessRuleItem>> LoadRules(IReadOnlyList<BLBaseGUID> accessRuleIds)
        {
            // ToList copies the ids into a new list, because the args constructor takes an
            // ICollection and IReadOnlyList does not implement it.
            var transport = new BLAccesRuleItemArgs(accessRuleIds.ToList());
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLAccessRuleItem>(
                DictionaryServiceMethodIdCM.GET_USER_ACCESS_RULE_ITEMS,
                server,
                transport);
        }

        public Task<AsyncCallEventArgs> CheckAccess(BLBaseGUID userType, string userLogin, string userIp, IReadOnlyList<BLBaseGUID> rules)
        {
            // The arguments are positional: user type, login, IP, then the rule ids as a GUID
            // array. The final argument of the call makes the reply be read as
            // BLUserAccessRuleCheckResult.
            object[] args;
            args = new object[]
            {
                userType,
                userLogin,
                userIp,
                TLConverter.PrepareGuidArray(rules)
            };

            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.CHECK_USER_ACCESS,
                server,
                args,
                typeof(BLUserAccessRuleCheckResult));
        }
    }
}
