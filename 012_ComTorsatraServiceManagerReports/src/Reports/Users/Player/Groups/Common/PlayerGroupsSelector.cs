/*
 * Multi-selector over player group GUIDs and their names, with two extra flags for permanent
 * inclusion and permanent exclusion. Init builds the GUID-to-name table from the group names and
 * hands it to the base selector.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    internal class PlayerGroupsSelector : BaseMultiSelector<BLBaseGUID, string>
    {
        public PlayerGroupsSelector(SelectorParameters parameters) : base()
        {
        }

        /// <summary>
        /// Copy constructor used by Clone: the base constructor copies the base selector state, and
        /// then the two flags are copied here.
        /// </summary>
        private PlayerGroupsSelector(PlayerGroupsSelector selector) : base(selector)
        {
            PermanentlyExcludedFromGroups = selector.PermanentlyExcludedFromGroups;
            PermanentlyIncludedInGroups = selector.PermanentlyIncludedInGroups;
        }

        public bool PermanentlyExcludedFromGroups { get; set; }
        public bool PermanentlyIncludedInGroups { get; set; }

        public void Init(IReadOnlyList<BLPlayerGroupName> playerGroupNames)
        {
            // Groups are sorted by name before the dictionary is built. Two groups with the same
            // GUID make ToDictionary throw.
            IReadOnlyDictionary<BLBaseGUID, string> dictionary = playerGroupNames.OrderBy(group => group.Name).ToDictionary(group => group.Guid, group => group.Name);
            base.Init(dictionary);
        }

        public override object Clone()
        {
            return new PlayerGroupsSelector(this);
        }
    }
}
