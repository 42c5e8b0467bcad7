/*
 * This editor converter fills a permissions-group selector asynchronously. Its explicit
 * IAsyncLoader.Load fetches the group names from the repository. When the call succeeds, it
 * initializes the selector held in Value.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common
{
    class PermissionsGroupsSelectorGuiConverter : ListSelectorGUIConverter, IAsyncLoader
    {
        private readonly AgentPermissionsGroupRepository agentPermissionsGroupRepository;

        public PermissionsGroupsSelectorGuiConverter(AgentPermissionsGroupRepository agentPermissionsGroupRepository)
        {
            this.agentPermissionsGroupRepository = agentPermissionsGroupRepository;
        }

        private PermissionsGroupsSelector PermissionsGroupsSelector
        {
            // Value must hold a PermissionsGroupsSelector, and anything else throws
            // InvalidCastException here.
            get { return (PermissionsGroupsSelector)Value; }
        }

        async Task<bool> IAsyncLoader.Load()
        {
            var result = await agentPermissionsGroupRepository.GetAgentPermissionGroups();
            // If the call fails, the selector is left untouched and the method returns false.
            if (!result.IsLoaded)
            {
                return false;
            }

            var ci = result.Objects.Cast<BLPermissionsGroupName>().ToList();
            PermissionsGroupsSelector.Init(ci);
            return true;
        }
    }
}
