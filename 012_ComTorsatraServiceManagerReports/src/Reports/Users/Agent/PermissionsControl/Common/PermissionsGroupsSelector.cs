/*
 * This is a multi-selector over permission groups, keyed by group Guid with the group name as the
 * display value. Clone returns a new instance built through the private constructor, which hands
 * the current selector to the base.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common
{
    class PermissionsGroupsSelector : BaseMultiSelector<BLBaseGUID, string>
    {
        public PermissionsGroupsSelector(SelectorParameters parameters)
        {
            
        }

        private PermissionsGroupsSelector(PermissionsGroupsSelector selector) : base(selector)
        {
        }

        public void Init(IReadOnlyList<BLPermissionsGroupName> permissionsGroupNames)
        {
            // Duplicate Guids in the list make ToDictionary throw ArgumentException. An empty list
            // passes an empty dictionary to Init.
            var permissionsGroups = permissionsGroupNames.ToDictionary(group => group.Guid, group => group.Name);
            Init(permissionsGroups);
        }

        public override object Clone()
        {
            return new PermissionsGroupsSelector(this);
        }
    }
}
