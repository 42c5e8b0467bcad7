/*
 * Drives a tournament setting window: it loads the shared general settings view model and window
 * state from a TournamentSettingsBean, fills them from a BLBaseTournamentSetting, then verifies
 * and saves through the bean. The expected order is Load, then SetTournamentSetting and Init, then
 * Save. Init reads IsCreateMode and appends to the caption that Load set, and Save writes into the
 * setting passed to SetTournamentSetting. Derived classes supply the captions for each operation
 * and extend Load, Init and SaveViewModels for their own sections. Verification errors block the
 * save and are shown in an error message.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View
{
    internal abstract class BaseStiNGoSettingViewModel : AsyncSaveViewModel, ILoadViewModel
    {
        /// <summary>
        /// Supplied once by the constructor; StatusName and the caption always read this bean, even
        /// when Load is handed a different one.
        /// </summary>
        private readonly TournamentSettingsBean bean;
        private BLBaseTournamentSetting tournamentSetting;
        private bool enableNow;

        public TournamentSettingGeneralViewModel TournamentSettingGeneralViewModel { get; }

        private string caption;

        public string Caption
        {
            get => caption;
            set => SetPropertyValue(ref caption, value);
        }

        public bool EnableNow
        {
            get => enableNow;
            set => SetPropertyValue(ref enableNow, value);
        }

        private bool isSatellite;

        public bool IsSatellite
        {
            get => isSatellite;
            set => SetPropertyValue(ref isSatellite, value);
        }

        private bool isCreateMode;
        public bool IsCreateMode
        {
            get => isCreateMode;
            set => SetPropertyValue(ref isCreateMode, value);
        }

        private string statusName;

        public string StatusName
        {
            get => statusName;
            set => SetPropertyValue(ref statusName, value);
        }

        private BLBaseGUID settingId;

        public BLBaseGUID SettingId
        {
            get => settingId;
            set => SetPropertyValue(ref settingId, value);
        }

        protected BaseStiNGoSettingViewModel(TournamentSettingGeneralViewModel tournamentSettingGeneralViewModel, TournamentSettingsBean bean)
        {
            this.bean = bean;
            TournamentSettingGeneralViewModel = tournamentSettingGeneralViewModel;
            // Wires the bean's OnSave to this view model's OnSave before anything is loaded.
            bean.OnSave = OnSave;
        }

        public void Load()
        {
            Load(bean);
        }

        protected virtual void Load(TournamentSettingsBean settingBean)
        {
            IsLoading = true;
            TournamentSettingGeneralViewModel.Load(settingBean);
            IsSatellite = settingBean.IsSatellite;
            // Clone counts as create mode, so a cloned setting shows no status and, in Init, gets
            // no SettingId and no id suffix in its caption.
            IsCreateMode = settingBean.OperationType == OperationType.Create || settingBean.OperationType == OperationType.Clone;
            if (!IsCreateMode)
            {
                StatusName = bean.TournamentSettingStatus;
            }
            Caption = GetCaption(IsSatellite);
        }

        private string GetCaption(bool isSatellite)
        {
            var operationType = bean.OperationType;
            switch (operationType)
            {
                case OperationType.Create:
                    return GetCreateCaption(isSatellite);
                case OperationType.Edit:
                    return GetEditCaption(isSatellite);
                case OperationType.View:
                    return GetViewCaption(isSatellite);
                case OperationType.Clone:
                    return GetCloneCaption();
            }
            // Any OperationType other than the four cases ends here, so a new operation type needs
            // its own caption case.
            throw new TorsatraException("Unsupported type: " + operationType);
        }

        /// <summary>
        /// The default captions are null; with no override the caption stays null, and the suffix
        /// that Init appends then becomes the whole caption.
        /// </summary>
        protected virtual string GetCreateCaption(bool isSatellite) => null;
        protected virtual string GetViewCaption(bool isSatellite) => null;
        protected virtual string GetEditCaption(bool isSatellite) => null;
        protected virtual string GetCloneCaption() => null;

        public virtual void SetDefault()
        {
            TournamentSettingGeneralViewModel.SetDefault();
            EnableNow = false;
        }

        public virtual void SetData(TournamentSettingData tournamentSettingData)
        {
            IsLoading = false;
            TournamentSettingGeneralViewModel.SetData(tournamentSettingData);
        }

        public virtual void SetTournamentSetting(BLBaseTournamentSetting setting)
        {
            tournamentSetting = setting;
            TournamentSettingGeneralViewModel.SetTournamentSetting(setting);
        }

        public virtual void Init(BLBaseTournamentSetting setting)
        {
            TournamentSettingGeneralViewModel.Init(setting);
            EnableNow = setting.EnableNow;
            // A bean already flagged as satellite keeps IsSatellite true; otherwise the setting
            // counts as a satellite exactly when it has a SeriesId.
            if (!bean.IsSatellite)
            {
                IsSatellite = setting.SeriesId != null;
            }
            if (!IsCreateMode)
            {
                SettingId = setting.Guid;
                if (SettingId != null)
                {
                    // E.g. an edit caption of Edit setting, name Daily and id 42 give: Edit
                    // setting 'Daily' #42, with the id in its string form. Each call of Init
                    // appends the suffix again.
                    Caption += $" '{setting.Name}' #{SettingId}";
                }
            }
        }

        protected virtual void SaveViewModels()
        {
            TournamentSettingGeneralViewModel.Save();
        }

        protected override Task Save()
        {
            SaveViewModels();
            tournamentSetting.EnableNow = EnableNow;
            var messages = tournamentSetting.Verify();
            // Any verification message aborts the save: the joined messages are shown, and
            // SaveEnabled and the bean stay untouched.
            if (messages.Any())
            {
                MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(messages));
                return Task.CompletedTask;
            }

            // SaveEnabled turns false only after verification passes; a null bean skips the Save
            // call.
            SaveEnabled = false;
            bean?.Save();
            return Task.CompletedTask;
        }
    }
}
