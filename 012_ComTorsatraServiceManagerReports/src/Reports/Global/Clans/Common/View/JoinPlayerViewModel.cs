/*
 * Backs the form that adds a chosen player to a clan with a role. The player is picked through a
 * FindPlayerViewModel, and its selected and cleared messages, received on the shared messenger,
 * rerun validation of IsPlayerEmpty. The roles come from the role names in JoinPlayerData, with
 * Member preselected. Save sends the clan id, the selected user's guid, the role and the approval
 * flag to ClanService.JoinPlayer, and OnSave receives the result.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.View
{
    internal class JoinPlayerViewModel : AsyncValidateSaveViewModel
    {
        private readonly JoinPlayerData data;
        private readonly ClanService service;

        private bool isPlayerEmpty;
        private ClanMemberRole selectedRole;
        private bool doNotForceApprove;

        public JoinPlayerViewModel(JoinPlayerData data, FindPlayerViewModel findPlayerViewModel, ClanService service,
            IMessenger messenger)
        {
            this.data = data;
            this.service = service;
            // Registered with this instance as the recipient. Both handlers ignore the message
            // content and only rerun validation.
            messenger.Register<FoundItemSelectedMessage<FoundUserViewModel>>(this,  message =>
            {
                Validate(nameof(IsPlayerEmpty));
            });
            messenger.Register<FoundItemClearedMessage>(this, message =>
            {
                Validate(nameof(IsPlayerEmpty));
            });
            FindPlayerViewModel = findPlayerViewModel;

            // The role combo items are built from the RoleNames map in JoinPlayerData.
            Roles = ComboUtils.GetItemViewModels<ClanMemberRole>(data.RoleNames);
            // Member is the selected role until the user picks another.
            this.SelectedRole = ClanMemberRole.Member;
        }

        public string ClanName => data.ClanName;

        public FindPlayerViewModel FindPlayerViewModel { get; }

        public ObservableCollection<ItemViewModel<ClanMemberRole>> Roles { get; }

        public bool IsPlayerEmpty
        {
            get => this.isPlayerEmpty;
            set => SetPropertyValue(ref this.isPlayerEmpty, value, nameof(this.IsPlayerEmpty));
        }

        public ClanMemberRole SelectedRole
        {
            get => this.selectedRole;
            set => SetPropertyValue(ref this.selectedRole, value, nameof(this.SelectedRole));
        }

        public bool DoNotForceApprove
        {
            get => this.doNotForceApprove;
            set => SetPropertyValue(ref this.doNotForceApprove, value, nameof(this.DoNotForceApprove));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(this.IsPlayerEmpty))
            {
                // Validation also sets IsPlayerEmpty from the current selection, so the property
                // matches the finder each time it is validated.
                IsPlayerEmpty = FindPlayerViewModel.SelectedItem == null;
                if (IsPlayerEmpty)
                {
                    yield return new ValidationError("Value can't be empty", false);
                }
            }
        }

        protected override async Task Save()
        {
            // Reads the selected user's guid, so a player must be selected when this runs. The
            // role is read from its backing field.
            OnSave(await this.service.JoinPlayer(this.data.ClanId, FindPlayerViewModel.SelectedItem.User.Guid,
                this.selectedRole, DoNotForceApprove));
        }
    }
}
