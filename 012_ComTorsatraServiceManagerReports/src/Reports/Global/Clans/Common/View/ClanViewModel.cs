/*
 * Backs the dialog that creates or edits a clan. A null clanId selects create mode, where Load
 * only selects the first face. Otherwise Load fetches the clan through ClanService and copies its
 * logo, name, face, director, games flag and description into the bindable properties. Changing
 * the selected face clears the player finder and points it at the new face. Save builds a Clan
 * from the current values and passes the service's success flag to OnSave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.UploadImageControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.View
{
    internal class ClanViewModel : AsyncValidateSaveViewModel, IAsyncLoadViewModel
    {
        private readonly BLBaseGUID clanId;
        private readonly ClanService service;

        private string name;
        private bool isGamesEnabled;
        private string description;

        /// <summary>
        /// Edit mode and the title depend only on whether clanId is null. The face handler is
        /// attached here, before Load, so a face chosen during Load also reaches the player finder.
        /// </summary>
        public ClanViewModel(BLBaseGUID clanId, GroupedSingleSelectViewModel<string> facesViewModel,
            FindPlayerViewModel findPlayerViewModel, ClanService service)
        {
            this.clanId = clanId;
            this.service = service;
            if (clanId != null)
            {
                Title = "Edit clan";
                IsEditMode = true;
            }
            else
            {
                Title = "Create clan";
            }

            FacesViewModel = facesViewModel;
            FacesViewModel.SelectedItemChanged += OnFaceChanged;

            FindPlayerViewModel = findPlayerViewModel;

            OpenDocCommand = new DelegateCommand(() =>
            {
            });

            // The image control gets the web document page URL from the service and a size of 70
            // by 70.
            UploadImageViewModel = new UploadImageViewModel(service.WebDocPageUrl.Value, new Size(70, 70));
        }

        public string Title { get; }

        public bool IsEditMode { get; }

        public ICommand OpenDocCommand { get; }

        public string Name
        {
            get => this.name;
            set => SetPropertyValue(ref this.name, value, nameof(this.Name));
        }

        public bool IsGamesEnabled
        {
            get => this.isGamesEnabled;
            set => SetPropertyValue(ref this.isGamesEnabled, value, nameof(this.IsGamesEnabled));
        }

        public GroupedSingleSelectViewModel<string> FacesViewModel { get; }

        public FindPlayerViewModel FindPlayerViewModel { get; }

        public UploadImageViewModel UploadImageViewModel { get; }

        public string Description
        {
            get => this.description;
            set => SetPropertyValue(ref this.description, value, nameof(this.Description));
        }

        /// <summary>
        /// Clearing first drops any player chosen for the previous face before the finder switches
        /// to the new one.
        /// </summary>
        private void OnFaceChanged(string face)
        {
            FindPlayerViewModel.Clear();
            FindPlayerViewModel.SetFace(face);
        }

        public async Task Load()
        {
            if (this.clanId == null)
            {
                this.FacesViewModel.SelectFirst();
                return;
            }
            var clanResult = await this.service.LoadClan(this.clanId);
            // If the load fails, the form keeps its empty defaults and no error is raised here.
            if (!clanResult.IsLoaded)
            {
                return;
            }
            var dto = clanResult.Value;
            UploadImageViewModel.Image = dto.Logo;
            Name = dto.Name;
            // If setting SelectedKey raises SelectedItemChanged, OnFaceChanged clears the player
            // finder. That is why the director is selected only after the face has been set.
            FacesViewModel.SelectedKey = dto.Face;
            if (dto.Director != null)
            {
                FindPlayerViewModel.Select(new FoundUserRow(dto.Director));
            }
            IsGamesEnabled = dto.IsGamesEnabled;
            Description = dto.Description;
        }

        /// <summary>
        /// Only Name is checked: a null, empty or whitespace-only value such as "  " yields an
        /// error.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Name) && string.IsNullOrWhiteSpace(this.Name))
            {
                yield return new ValidationError("Name can't be empty", false);
            }
        }

        protected override async Task Save()
        {
            // In create mode clanId is null, so the Clan is built without an id. Director is null
            // when no player is selected.
            var settings = new Clan(this.clanId, Name, this.FacesViewModel.SelectedKey)
            {
                IsGamesEnabled = this.IsGamesEnabled,
                Logo = this.UploadImageViewModel.Image,
                Description = Description,
                Director = this.FindPlayerViewModel.SelectedItem?.User
            };
            // The flag passed to OnSave is the repository's IsLoaded result for the save.
            OnSave(await this.service.SaveClan(settings));
        }
    }
}
