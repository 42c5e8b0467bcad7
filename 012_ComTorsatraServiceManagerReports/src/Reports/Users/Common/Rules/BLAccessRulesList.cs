using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Rule list view; a newly created rule is added only if it fits the current filter.
    /// </summary>
    public class BLAccessRulesList : BLViewListBase
    {
        protected override bool IsSuitableNewObject(BLBase obj, IReadOnlyList<object> context)
        {
            BLAccessRulesFilter filter = (BLAccessRulesFilter)FilterLoad;
            BLAccessRules rule = (BLAccessRules)obj;
            // The rule's area must be among the filter's selected areas (all of them when none is
            // selected, as the filter sends) and its server among the list's target servers.
            return (filter.AccessAreas.GetSelectedIds().Count > 0
                       ? filter.AccessAreas.GetSelectedIds().Contains(rule.AccessArea.Selected)
                       : filter.AccessAreas.Dictionary.Contains(rule.AccessArea.Selected)) && GetTargetServers().Contains(obj.Server);
        }
    }
}
