/*
 * Drives the tournament password option. It owns a nested password editor and fills a combo box
 * with the single-for-all and individual-for-each types from the bean. Each type selection and
 * each visibility command updates whether the editor validates and broadcasts a
 * PasswordTypeChangedMessage. Schedule messages switch the tooltip between its once-only text and
 * its other text. Reset clears the password and sets NoPassword; SaveInternal writes nothing here.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password
{
    internal class PasswordViewModel : BaseTournamentSettingOptionViewModel
    {
        private readonly IMessenger messenger;
        private readonly PasswordService service;
        private bool isSinglePassword;
        private bool isOnceType;
        private string tooltip;
        private PasswordEditViewModel passwordModel;
        private ObservableCollection<GuidItemViewModel> tournamentPasswordTypeList;
        private BLBaseGUID selectedPasswordType;

        public PasswordViewModel(IMessenger messenger, PasswordService service) : base(TounamentSettingOptionType.Password)
        {
            this.messenger = messenger;
            this.service = service;

            // AllowValidation starts true but is replaced by UpdateAllowValidation on the first
            // type change or visibility command.
            PasswordModel = new PasswordEditViewModel(service)
            {
                IsSimpleFontSize = true,
                AllowValidation = true
            };
            // Both commands end in the same broadcast, so either one refreshes the editor's
            // validation flag and notifies listeners.
            PasswordTypeChangedCommand = new DelegateCommand(OnPasswordTypeChanged);
            PasswordVisibilityChangedCommand = new DelegateCommand(OnVisibilityChanged);
            messenger.Register<ScheduleTypeChangedMessage>(this, OnScheduleTypeChanged);
        }

        public ICommand PasswordTypeChangedCommand { get; }

        public ICommand PasswordVisibilityChangedCommand { get; }

        public bool IsOnceType
        {
            get => isOnceType;
            set
            {
                SetPropertyValue(ref isOnceType, value);
                // The tooltip is recomputed on every set, including when the value is unchanged.
                Tooltip = IsOnceType ? Resources.YOU_CAN_VIEW_SCHEDULE_TAB : Resources.INDIVIDUAL_PASSWORD_WILL_GENERATED;
            }
        }

        public ObservableCollection<GuidItemViewModel> TournamentPasswordTypeList
        {
            get => tournamentPasswordTypeList;
            set => SetPropertyValue(ref tournamentPasswordTypeList, value);
        }

        public BLBaseGUID SelectedPasswordType
        {
            get => selectedPasswordType;
            set
            {
                SetPropertyValue(ref selectedPasswordType, value);
                // Selecting a type cascades: IsSinglePassword is set, which calls
                // OnPasswordTypeChanged, which updates validation and sends the message. This
                // happens even when the same type is chosen again.
                bool isSinglePassword = selectedPasswordType.Equals(bean.PasswordTypes.SingleForAll);
                IsSinglePassword = isSinglePassword;
            }
        }

        public bool IsSinglePassword
        {
            get => isSinglePassword;
            set
            {
                SetPropertyValue(ref isSinglePassword, value);
                // Called after every assignment without checking for a change, so each set sends a
                // message.
                OnPasswordTypeChanged();
            }
        }

        /// <summary>
        /// Read from the service on each access rather than cached.
        /// </summary>
        public bool OnlyGlobalPasswordAvailable => service.OnlyGlobalPasswordAvailable;

        public string Tooltip
        {
            get => tooltip;
            set => SetPropertyValue(ref tooltip, value);
        }

        public PasswordEditViewModel PasswordModel
        {
            get => passwordModel;
            set => SetPropertyValue(ref passwordModel, value);
        }

        public string GetNewPassword()
        {
            return service.GeneratePassword();
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_PASSWORD_START;

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);

            // Passes the bean to the editor so it picks up the general-settings read-only flag.
            PasswordModel.Load(bean);

            // Only the two password types are offered; NoPassword is written by Reset when the
            // option is off, and CalcCheckOption treats it as unchecked.
            IReadOnlyDictionary<BLBaseGUID, string> passwordNameByType = new Dictionary<BLBaseGUID, string>
            {
                [bean.PasswordTypes.SingleForAll] = Resources.SINGLE_FOR_ALL,
                [bean.PasswordTypes.IndividualForEach] = Resources.INDIVIDUAL_FOR_EACH
            };

            TournamentPasswordTypeList = ComboUtils.GetGuidItemViewModels(passwordNameByType);
        }

        public override void SetDefault()
        {
            OptionChecked = false;
            PasswordModel.Password = null;
            // By this point OptionChecked is already false, so the cascade from this assignment
            // sends a false flag and turns off editor validation.
            SelectedPasswordType = bean.PasswordTypes.SingleForAll;
            IsOnceType = true;
        }

        private void UpdateAllowValidation(bool optionChecked)
        {
            // Single-for-all and checked gives true; individual-for-each or unchecked gives false,
            // so the editor then never reports an empty password.
            PasswordModel.AllowValidation = IsSinglePassword && optionChecked;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            // Any type other than these two, NoPassword included, leaves the option unchecked.
            return tournamentSetting.PasswordType.Equals(bean.PasswordTypes.SingleForAll) || tournamentSetting.PasswordType.Equals(bean.PasswordTypes.IndividualForEach);
        }

        protected override void SaveInternal()
        {
        }

        protected override void Reset()
        {
            tournamentSetting.Password = null;
            tournamentSetting.PasswordType = bean.PasswordTypes.NoPassword;
        }

        private void OnPasswordTypeChanged()
        {
            SendPasswordTypeMessage();
        }

        private void OnVisibilityChanged()
        {
            SendPasswordTypeMessage();
        }

        private void SendPasswordTypeMessage()
        {
            UpdateAllowValidation(OptionChecked);
            // The flag is true only for a checked option with individual passwords; single-for-all
            // or unchecked sends false.
            messenger.Send(new PasswordTypeChangedMessage(!IsSinglePassword && OptionChecked));
        }

        private void OnScheduleTypeChanged(ScheduleTypeChangedMessage message)
        {
            IsOnceType = message.IsOnceType;
        }
    }
}
