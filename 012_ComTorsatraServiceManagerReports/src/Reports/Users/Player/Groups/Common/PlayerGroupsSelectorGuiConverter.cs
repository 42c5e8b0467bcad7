/*
 * Connects a PlayerGroupsSelector to a DevExpress PopupContainerEdit whose popup hosts a
 * PlayerGroupsFilterControl. Load fetches the group names through the repository and initializes
 * the selector. InitPopupControl then pushes the selector's groups, flags and selection into the
 * control, and Close copies the control's state back into the selector.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    internal class PlayerGroupsSelectorGuiConverter : BasePopupEditGUIConverter<PlayerGroupsSelector, PopupContainerEdit>, IAsyncLoader
    {
        private readonly PlayerGroupsRepository playerGroupsRepository;

        private readonly PlayerGroupsFilterControl playerGroupsSelectorControl;

        public PlayerGroupsSelectorGuiConverter(PlayerGroupsRepository playerGroupsRepository)
        {
            this.playerGroupsRepository = playerGroupsRepository;
            // The edit control and the popup content are both created before Init is called.
            control = new PopupContainerEdit();

            playerGroupsSelectorControl = new PlayerGroupsFilterControl();

            Init();
        }

        protected override void InitPopupControl()
        {
            // Groups are loaded before the selection is set, because the control's selection
            // setter only checks items that already exist.
            playerGroupsSelectorControl.AddPlayerGroups(value.Dictionary);
            DevExpressControlHelper.InitPopupContainerEdit(control, playerGroupsSelectorControl);

            playerGroupsSelectorControl.PermanentlyIncludedInGroupsChecked = value.PermanentlyIncludedInGroups;
            playerGroupsSelectorControl.PermanentlyExcludedFromGroupsChecked = value.PermanentlyExcludedFromGroups;
            playerGroupsSelectorControl.SelectedPlayerGroups = value.SelectedIds;
            // The edit box shows the selector's ToString text as its value.
            control.EditValue = value.ToString();
        }

        protected override void Close()
        {
            value.PermanentlyIncludedInGroups = playerGroupsSelectorControl.PermanentlyIncludedInGroupsChecked;
            value.PermanentlyExcludedFromGroups = playerGroupsSelectorControl.PermanentlyExcludedFromGroupsChecked;
            // The flags are copied back before the checked group IDs are applied with SelectItems.
            value.SelectItems(playerGroupsSelectorControl.SelectedPlayerGroups);
        }

        async Task<bool> IAsyncLoader.Load()
        {
            DictionaryServiceResult<BLPlayerGroupName> result = await playerGroupsRepository.GetPlayerGroupNames();
            // If the load fails, false is returned and the selector is not changed.
            if (!result.IsLoaded)
            {
                return false;
            }
            Value.Init(result.Objects);
            return true;
        }
    }
}
