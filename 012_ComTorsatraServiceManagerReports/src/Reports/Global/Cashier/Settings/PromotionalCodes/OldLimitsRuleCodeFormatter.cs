/*
 * Turns a PromoCodeLimitsOldPlayersFilter into rule-code text. Each non-empty list in the filter
 * becomes one call node with the session's "is any of" operation and one string argument per
 * value; empty lists add nothing. The nodes are joined under a single AndNode, which writes itself
 * into a StringBuilder. Player level names are fetched from the server only when the filter has
 * required levels, because each level GUID must be mapped to its priority number. For example, a
 * filter with two sex types and one user yields an AND of a UserInfoSex node with two arguments
 * and a UserLoginName node with one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    class OldLimitsRuleCodeFormatter
    {
        private readonly PlayerLevelRepository repository;
        /// <summary>
        /// Operation id read once per formatter from the session constants and shared by every node
        /// it creates.
        /// </summary>
        private readonly string isAnyOf;

        public OldLimitsRuleCodeFormatter(IServer server)
        {
            repository = new PlayerLevelRepository(server);
            var session = SessionDataCache.Instance[server];
            isAnyOf = session.Constants.ConditionOperationsIds.IsAnyOf;
        }

        public async Task<string> Format(PromoCodeLimitsOldPlayersFilter filter)
        {
            var nodes = new List<IRuleNode>();

            if (filter.AllowedSexTypes.Count > 0)
            {
                var sexTypesNode = CreateNode(
                    "UserInfoSex",
                    filter.AllowedSexTypes.Select(id => id.Low.ToString()));

                nodes.Add(sexTypesNode);
            }

            if (filter.AllowedUsers.Count > 0)
            {
                var usersNode = CreateNode(
                    "UserLoginName",
                    filter.AllowedUsers.Select(user => user.Name));

                nodes.Add(usersNode);
            }

            if (filter.RequiredLevel.Count > 0)
            {
                var eventArgs = await repository.GetPlayerLevelNames();
                // Expects exactly one BLPlayerLevelNames object in the reply; Single throws on
                // zero or several, and the indexer below requires every required level GUID to be
                // present.
                var levels = eventArgs.Objects.Cast<BLPlayerLevelNames>().Single().CompPointsLevels;
                var levelsNode = CreateNode(
                    "UserLevel",
                    filter.RequiredLevel.Select(id => levels[id].Priority.ToString()));

                nodes.Add(levelsNode);
            }

            if (filter.RequiredPlayerGroup.Count > 0)
            {
                var playerGroupsNode = CreateNode(
                    name: "PlayerGroup",
                    values: filter.RequiredPlayerGroup.Select(group => group.Guid.ToString()));

                nodes.Add(playerGroupsNode);
            }

            var stringBuilder = new StringBuilder();
            var andNode = new AndNode(nodes);
            andNode.Accept(stringBuilder);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Wraps each value in a string call argument and builds one call node under the given name
        /// with the shared "is any of" operation.
        /// </summary>
        private IRuleNode CreateNode(string name, IEnumerable<string> values)
        {
            var arguments = values
                .Select(value => new StringCallArgument(value))
                .Cast<ICallArgument>()
                .ToList();

            var callNode = new CallNode(name, isAnyOf, arguments, false);

            return callNode;
        }
    }
}
