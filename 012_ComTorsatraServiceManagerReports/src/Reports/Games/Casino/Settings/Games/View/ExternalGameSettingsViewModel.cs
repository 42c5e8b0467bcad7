/*
 * Creates or edits an external remote game through RemoteGamesRepository. The constructor lists
 * the remote systems from the session data and preselects one, Load fetches the saved settings
 * when editing, and Save sends the edited values. The operation type decides whether Load does
 * anything and which ExternalRemoteGameSettings constructor Save uses. Shared name and image
 * handling comes from GameSettingsViewModel.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    internal class ExternalGameSettingsViewModel : GameSettingsViewModel, IAsyncLoadViewModel
    {
        private readonly BLBaseGUID id;

        private readonly RemoteGamesRepository repository;

        private string externalGameId;

        private RemoteSystemItemViewModel remoteSystem;

        private bool isEnable;

        public ExternalGameSettingsViewModel(BLBaseGUID id, BLBaseGUID remoteSystemId, OperationType operationType, SessionContext context, RemoteGamesRepository repository) : base(operationType, WebDocPages.DOCS_URL_REMOTE_GAMES, context)
        {
            this.id = id;
            this.repository = repository;

            IEnumerable<RemoteSystemItemViewModel> remoteSystems = context.SessionData.RemoteSystemsConfig.RemoteSystems.Select(item =>
            {
                return new RemoteSystemItemViewModel(item.RemoteSystemId, item.RemoteSystemName, item.Face);
            });

            RemoteSystemsSource = new ObservableCollection<RemoteSystemItemViewModel>(remoteSystems);
            // With no remoteSystemId, the first listed system is chosen. With an id that matches
            // no listed system, RemoteSystem becomes null.
            RemoteSystem = remoteSystemId is null
                ? RemoteSystemsSource.FirstOrDefault()
                : RemoteSystemsSource.FirstOrDefault(remoteSystem => Equals(remoteSystem.Id, remoteSystemId));

            // Disallows an empty image for external games.
            UploadImageViewModel.CanBeEmpty = false;
        }

        public ObservableCollection<RemoteSystemItemViewModel> RemoteSystemsSource { get; set; }

        public RemoteSystemItemViewModel RemoteSystem
        {
            get => remoteSystem;
            set => SetPropertyValue(ref remoteSystem, value, nameof(RemoteSystem));
        }

        public bool IsEnable
        {
            get => isEnable;
            set => SetPropertyValue(ref isEnable, value, nameof(IsEnable));
        }

        public string ExternalGameId
        {
            get => externalGameId;
            set => SetPropertyValue(ref externalGameId, value, nameof(ExternalGameId));
        }

        /// <summary>
        /// Image editing is always enabled here. The remote system is re-selected by matching the
        /// loaded RemoteSystemId against the listed items, and becomes null when none matches.
        /// </summary>
        private void SetSettings(ExternalRemoteGameSettings settings)
        {
            SetSettings(settings.GameName, settings.Image, true);
            IsEnable = settings.Enable;
            ExternalGameId = settings.ExternalGameId;

            RemoteSystem = RemoteSystemsSource.FirstOrDefault(item => Equals(item.Id, settings.RemoteSystemId));
        }

        public async Task Load()
        {
            // Create has nothing to load, so the preselected remote system and the empty fields
            // set by the constructor stay as they are.
            if (OperationType == OperationType.Create)
            {
                return;
            }

            var getRemoteGamesSettingsCall = await repository.GetExternalRemoteGameSettings(id);
            // A failed call leaves the current values untouched.
            if (getRemoteGamesSettingsCall.IsLoaded)
            {
                SetSettings(getRemoteGamesSettingsCall.Value);
            }
        }

        protected override async Task Save()
        {
            // Holds null unless the image was changed, as decided by GetImageToSave.
            var imageSettings = GetImageToSave();

            // Create omits the id and IsEnable, while Edit sends the stored id together with
            // IsEnable. Both branches read RemoteSystem.Id, so a remote system must be selected.
            var settings = OperationType == OperationType.Create
                    ? new ExternalRemoteGameSettings(GameName, RemoteSystem.Id, ExternalGameId, imageSettings)
                    : new ExternalRemoteGameSettings(id, GameName, RemoteSystem.Id, ExternalGameId, imageSettings, IsEnable);

            // The repository result is handed to OnSave from the base class.
            OnSave(await repository.SetExternalRemoteGameSettings(settings));
        }

        /// <summary>
        /// GameName and ExternalGameId must each be non-null and non-empty; a whitespace-only value
        /// still passes.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(GameName) && string.IsNullOrEmpty(GameName))
            {
                yield return new ValidationError("Value can't be empty");
            }
            if (propertyName == nameof(ExternalGameId) && string.IsNullOrEmpty(ExternalGameId))
            {
                yield return new ValidationError("Value can't be empty");
            }
        }
    }
}
