/*
 * ContestTypeGroup wraps a group GUID in an Entity. ContestTypesSelector is a grouped multi-select
 * of contest types loaded from ContestGroupsService. Each group key is mapped to the combo items
 * built from that group's values, and the map is handed to Init. Create returns an instance
 * through the private constructor without loading any groups.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using SelectorParameters = Com.Torsatra.ServiceManager.ReportsBase.Selectors.SelectorParameters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    public class ContestTypeGroup : Entity
    {
        public ContestTypeGroup(BLBaseGUID groupId)
        {
            GroupId = groupId;
        }

        public BLBaseGUID GroupId { get; }
    }

    internal class ContestTypesSelector : GroupedComboItemsMultiSelector<BLBaseGUID, string>
    {
        private ContestTypesSelector()
        {
        }

        public ContestTypesSelector(SelectorParameters parameters)
        {
            var contestGroups = new ContestGroupsService(parameters.Server)
            .GetContestGroups(false);

            // Builds one combo item list per group key and initializes the selector with them,
            // passing true to Init.
            Init(contestGroups.ToDictionary(
                group => group.Key,
                group => ComboHelper.CreateComboDictionaryItems(group.Value).Items), true);
        }

        protected override GroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
        {
            return new ContestTypesSelector();
        }
    }
}
