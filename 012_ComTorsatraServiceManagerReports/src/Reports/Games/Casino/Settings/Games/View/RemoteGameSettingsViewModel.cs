/*
 * Edits an existing remote game, so the operation type is always Edit. Load fetches its settings
 * by id, and SetSettings fills the name, image, remote system details, currency and enabled flag.
 * Save sends back only the id, a changed image and IsEnable.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    internal class RemoteGameSettingsViewModel : GameSettingsViewModel, IAsyncLoadViewModel
    {
        private readonly BLBaseGUID id;

        private readonly RemoteGamesRepository repository;

        private readonly SessionContext context;

        private string remoteSystem;

        private string face;

        private string currency;

        private bool isEnable;

        public RemoteGameSettingsViewModel(BLBaseGUID id, RemoteGamesRepository repository, SessionContext context) : base(OperationType.Edit, WebDocPages.DOCS_URL_REMOTE_GAMES, context)
        {
            this.id = id;
            this.repository = repository;
            this.context = context;
        }

        public string RemoteSystem
        {
            get => remoteSystem;
            set => SetPropertyValue(ref remoteSystem, value, nameof(RemoteSystem));
        }

        public string Face
        {
            get => face;
            set => SetPropertyValue(ref face, value, nameof(Face));
        }

        public string Currency
        {
            get => currency;
            set => SetPropertyValue(ref currency, value, nameof(Currency));
        }

        public bool IsEnable
        {
            get => isEnable;
            set => SetPropertyValue(ref isEnable, value, nameof(IsEnable));
        }

        public async Task Load()
        {
            var getRemoteGamesSettingsCall = await repository.GetRemoteGameSettings(id);
            // If the call fails, the fields keep their previous values.
            if (getRemoteGamesSettingsCall.IsLoaded)
            {
                SetSettings(getRemoteGamesSettingsCall.Value);
            }
        }

        private void SetSettings(RemoteGameSettings settings)
        {
            // The image can be edited only for casino games; for other game types it is shown
            // read-only.
            var isEditImage = settings.RemoteGameType == RemoteGameType.Casino;
            SetSettings(settings.GameName, settings.Image, isEditImage);

            // The remote system name and face come from the session's cached configuration, not
            // from the settings. An unknown id leaves both null.
            BLRemoteSystemItem remoteSystem = context.SessionData.RemoteSystemsConfig.RemoteSystems.FirstOrDefault(item => Equals(item.RemoteSystemId, settings.RemoteSystemId));
            RemoteSystem = remoteSystem?.RemoteSystemName;
            Face = remoteSystem?.Face;
            Currency = settings.CurrencyCode;
            IsEnable = settings.Enable;
        }

        /// <summary>
        /// Name, remote system, face and currency are display-only here. The settings object is
        /// built from the id, the image from GetImageToSave, and IsEnable alone.
        /// </summary>
        protected override async Task Save()
        {
            OnSave(await repository.SetRemoteGameSettings(new RemoteGameSettings(id, GetImageToSave(), IsEnable)));
        }
    }
}
