/*
 * This layout-item view model lets a permissions-group multi-selector load its choices, through
 * the explicit IAsyncLoadItemValueViewModel.Load. It follows the same steps as the GUI converter.
 * It fetches the groups and returns false if they didn't load. Otherwise it passes the cast names
 * to Value.Init and returns true.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.MultiSelector;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common.View
{
    class PermissionsGroupsSelectorLayoutItemValueViewModel : MultiSelectorLayoutItemValueViewModel<PermissionsGroupsSelector>, IAsyncLoadItemValueViewModel
    {
        private readonly AgentPermissionsGroupRepository agentPermissionsGroupRepository;

        public PermissionsGroupsSelectorLayoutItemValueViewModel(AgentPermissionsGroupRepository agentPermissionsGroupRepository)
        {
            this.agentPermissionsGroupRepository = agentPermissionsGroupRepository;
        }

        async Task<bool> IAsyncLoadItemValueViewModel.Load()
        {
            var result = await agentPermissionsGroupRepository.GetAgentPermissionGroups();
            if (!result.IsLoaded)
            {
                return false;
            }

            var ci = result.Objects.Cast<BLPermissionsGroupName>().ToList();
            // The generic base already types Value as PermissionsGroupsSelector, so no cast is
            // needed.
            Value.Init(ci);
            return true;
        }
    }
}
