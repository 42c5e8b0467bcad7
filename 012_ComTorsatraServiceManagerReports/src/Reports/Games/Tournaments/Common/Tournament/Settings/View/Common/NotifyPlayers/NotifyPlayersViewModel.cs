/*
 * Edits a tournament setting's result notification: whether players are notified, the notification
 * type, how many top places and which message template is used. Load fills the type choices and
 * the read-only state from the bean, and Init copies the stored values in. Save writes the values
 * back, or clears them when notifications are off. Turning NotifyPlayers on or off revalidates the
 * places field and makes the template choice required or optional.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Common.NotifyPlayers
{
    internal class NotifyPlayersViewModel : BaseTournamentSettingViewModel
    {
        public NotifyPlayersViewModel(MessageTemplateNavigationService messageTemplateNavigationService)
        {
            // Starts with an empty template list that allows no selection, matching NotifyPlayers
            // being false until Init or SetDefault runs.
            MessageTemplatesViewModel = new MessageTemplatesViewModel(messageTemplateNavigationService) { Items = new ObservableCollection<GuidItemViewModel>(), AllowNullItem = true };
        }

        public MessageTemplatesViewModel MessageTemplatesViewModel { get; }

        private ObservableCollection<GuidItemViewModel> notificationTypeList;

        public ObservableCollection<GuidItemViewModel> NotificationTypeList
        {
            get => notificationTypeList;
            set => SetPropertyValue(ref notificationTypeList, value);
        }

        private bool notifyPlayers;

        public bool NotifyPlayers
        {
            get => notifyPlayers;
            set
            {
                // The dependent revalidation runs only when SetPropertyValue returns true.
                if (SetPropertyValue(ref notifyPlayers, value))
                {
                    OnNotifyPlayersChanged();
                }
            }
        }

        private BLBaseGUID notifyPlayersType;

        public BLBaseGUID NotifyPlayersType
        {
            get => notifyPlayersType;
            set
            {
                SetPropertyValue(ref notifyPlayersType, value);
                // The places count is shown only for the OnFirst type; every other type hides it,
                // which also switches off its validation.
                NotifyPlayersPlacesVisible = value.Equals(TournamentResultNotificationType.OnFirst);
            }
        }

        private int notifyPlayersPlaces;

        public int NotifyPlayersPlaces
        {
            get => notifyPlayersPlaces;
            set => SetPropertyValue(ref notifyPlayersPlaces, value);
            }

        private bool notifyPlayersPlacesVisible;

        public bool NotifyPlayersPlacesVisible
        {
            get => notifyPlayersPlacesVisible;
            set => SetPropertyValue(ref notifyPlayersPlacesVisible, value);
        }

        public BLTournamentResultNotificationType TournamentResultNotificationType => bean.TournamentResultNotificationType;

        private void OnNotifyPlayersChanged()
        {
            Validate(nameof(NotifyPlayersPlaces));
            // While notifications are on, an empty template selection is no longer allowed, and
            // the template list is revalidated under that rule.
            MessageTemplatesViewModel.AllowNullItem = !NotifyPlayers;
            MessageTemplatesViewModel.Validate();
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            MessageTemplatesViewModel.IsReadOnly = IsReadOnly;
            NotificationTypeList = ComboUtils.GetGuidItemViewModels(bean.ResultNotificationType);
        }

        public void SetEmailTemplates(IReadOnlyList<BLEntityItem> emailTemplates)
        {
            // A null or empty list leaves the existing items and selection unchanged; otherwise
            // the first template becomes the selection.
            if (emailTemplates == null || !emailTemplates.Any())
            {
                return;
            }
            MessageTemplatesViewModel.Items = emailTemplates.GetGuidItemViewModels();
            MessageTemplatesViewModel.SelectedKey = emailTemplates.First().Guid;
        }

        public override void SetDefault()
        {
            NotifyPlayers = false;
            NotifyPlayersType = TournamentResultNotificationType.InPrizes;
            // Two is the smallest count that passes ValidateProperty.
            NotifyPlayersPlaces = 2;
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            // Notifications count as on exactly when the setting has a type; when they are off,
            // the type, places and template keep whatever values they held before.
            NotifyPlayers = tournamentSetting.ResultNotificationType != null;
            if (NotifyPlayers)
            {
                NotifyPlayersType = tournamentSetting.ResultNotificationType;
                NotifyPlayersPlaces = tournamentSetting.ResultNotificationPlaces;
                MessageTemplatesViewModel.SelectedKey = tournamentSetting.ResultNotificationTemplateId;
            }
        }

        public override void Save()
        {
            if (NotifyPlayers)
            {
                tournamentSetting.ResultNotificationType = NotifyPlayersType;
                tournamentSetting.ResultNotificationPlaces = NotifyPlayersPlaces;
                tournamentSetting.ResultNotificationTemplateId = MessageTemplatesViewModel.SelectedKey;
            }
            else
            {
                // Turning notifications off clears all three stored fields, with 0 for places,
                // whatever the controls still show.
                tournamentSetting.ResultNotificationType = null;
                tournamentSetting.ResultNotificationPlaces = 0;
                tournamentSetting.ResultNotificationTemplateId = null;
            }
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // E.g. with notifications on and type OnFirst, 1 place gives the error and 2 passes;
            // with notifications off or another type, any count passes.
            if (propertyName == nameof(NotifyPlayersPlaces) && NotifyPlayers && NotifyPlayersPlacesVisible && NotifyPlayersPlaces < 2)
            {
                yield return new ValidationError("Must be greater than 1");
            }
        }
    }
}
