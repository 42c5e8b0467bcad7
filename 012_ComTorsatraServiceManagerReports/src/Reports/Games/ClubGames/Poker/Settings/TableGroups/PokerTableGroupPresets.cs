/*
 * Holds preloaded list results for a table group editor: access rules, used tag names and rake
 * structure entities.
 */
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class PokerTableGroupPresets
    {
        public ListCallResult<BLAccessRuleItem> AccessRules { get; set; }

        public ListCallResult<string> Tags { get; set; }

        public ListCallResult<BLEntityItem> RakeStructures { get; set; }
    }
}
