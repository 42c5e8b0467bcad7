/*
 * Runs a two-tab editor for a poker live tournament setting. The general and schedule tabs are
 * handled by child view models that share one bean and one tournament setting object. Load fixes
 * the mode, status and caption from the bean. SetTournamentSetting and Init then fill the fields.
 * Save pushes each child's edits and EnableNow into the setting before invoking the bean's save.
 * Init and Save both dereference the setting, and Init also relies on Load having set IsCreateMode
 * and Caption. When validation fails, ShowInactiveTabError reports errors on the tab the user is
 * not looking at.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View
{
    internal class LiveTournamentSettingViewModel : AsyncSaveViewModel, ILoadViewModel
    {
        /// <summary>
        /// Passed to both child view models, so all three work from the same operation type,
        /// satellite flag and save callback.
        /// </summary>
        private readonly LiveTournamentSettingBean bean;
        private string caption;
        private bool enableNow;
        private bool isCreateMode;
        private bool isSatellite;

        private int selectedIndex;
        private BLBaseGUID settingId;
        private bool showInactiveTabError;
        private string statusName;
        /// <summary>
        /// Null until SetTournamentSetting is called, and both Init and Save read it.
        /// </summary>
        private BLBaseTournamentSetting tournamentSetting;

        public LiveTournamentSettingViewModel(IMessenger messenger, ServerFormatProvider provider,
            LiveTournamentSettingBean bean)
        {
            this.bean = bean;
            // The bean is handed this view model's OnSave handler as its OnSave callback.
            bean.OnSave = OnSave;
            LiveTournamentSettingGeneralViewModel = new LiveTournamentSettingGeneralViewModel(provider, bean);
            LiveTournamentSettingScheduleViewModel = new LiveTournamentSettingScheduleViewModel(messenger, bean);
            OpenDocCommand = new DelegateCommand(OpenDoc);
            SelectedIndex = 0;
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                // OnSelectedIndex runs only when SetPropertyValue returns true.
                if (SetPropertyValue(ref selectedIndex, value))
                {
                    OnSelectedIndex();
                }
            }
        }

        public string Caption
        {
            get => caption;
            set => SetPropertyValue(ref caption, value);
        }

        public ICommand OpenDocCommand { get; }

        public bool ShowInactiveTabError
        {
            get => showInactiveTabError;
            set => SetPropertyValue(ref showInactiveTabError, value);
        }

        public bool IsCreateMode
        {
            get => isCreateMode;
            set => SetPropertyValue(ref isCreateMode, value);
        }

        public string StatusName
        {
            get => statusName;
            set => SetPropertyValue(ref statusName, value);
        }

        public BLBaseGUID SettingId
        {
            get => settingId;
            set => SetPropertyValue(ref settingId, value);
        }

        public bool EnableNow
        {
            get => enableNow;
            set => SetPropertyValue(ref enableNow, value);
        }

        public LiveTournamentSettingGeneralViewModel LiveTournamentSettingGeneralViewModel { get; }
        public LiveTournamentSettingScheduleViewModel LiveTournamentSettingScheduleViewModel { get; }

        public bool IsSatellite
        {
            get => isSatellite;
            set => SetPropertyValue(ref isSatellite, value);
        }

        private void OpenDoc()
        {
            WebDocPages.DOCS_URL_POKER_LIVE_TOURNAMENT_START.Open(bean.WebDocPageUrl);
        }

        private void OnSelectedIndex()
        {
            // Switching tabs drops the warning because ValidateProperty builds its message from
            // SelectedIndex. Kept after a switch, it would name the tab now being viewed.
            ShowInactiveTabError = false;
            ClearErrors(nameof(ShowInactiveTabError));
        }

        protected override Task Save()
        {
            // Each child writes its own fields into the shared setting, then EnableNow is copied,
            // so the bean's Save runs with the complete object.
            LiveTournamentSettingGeneralViewModel.Save();
            LiveTournamentSettingScheduleViewModel.Save();
            tournamentSetting.EnableNow = EnableNow;

            // Turned off before the bean save, so the save action cannot be started again
            // meanwhile.
            SaveEnabled = false;

            bean?.Save.Invoke();

            // All work above is synchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }

        public void SetTournamentSetting(BLBaseTournamentSetting setting)
        {
            // The same instance goes to both children, so their Save calls all edit one object.
            tournamentSetting = setting;
            LiveTournamentSettingGeneralViewModel.SetTournamentSetting(setting);
            LiveTournamentSettingScheduleViewModel.SetTournamentSetting(setting);
        }

        public void SetData(IReadOnlyList<string> tournamentSettingData)
        {
            // Ends the loading state that Load began; only the general tab receives the data list.
            IsLoading = false;
            LiveTournamentSettingGeneralViewModel.SetData(tournamentSettingData);
        }

        public void SetDefault()
        {
            EnableNow = false;
            LiveTournamentSettingGeneralViewModel.SetDefault();
            LiveTournamentSettingScheduleViewModel.SetDefault();
        }

        public void Init()
        {
            LiveTournamentSettingGeneralViewModel.Init();
            LiveTournamentSettingScheduleViewModel.Init();

            // EnableNow and the satellite state come from the stored setting, replacing any
            // defaults.
            EnableNow = tournamentSetting.EnableNow;
            // When the bean already marks a satellite, IsSatellite stays true from Load; otherwise
            // a non-null SeriesId makes it one. Caption was already built in Load and is not
            // rebuilt here.
            if (!bean.IsSatellite)
            {
                IsSatellite = tournamentSetting.SeriesId != null;
            }

            // Create and Clone have no saved identity, so the id and the name suffix are skipped.
            if (IsCreateMode)
            {
                return;
            }

            SettingId = tournamentSetting.Guid;

            // Appends to the caption from Load. For example, "Edit Live Tournament" with the name
            // Main Event becomes "Edit Live Tournament 'Main Event' #" followed by SettingId's
            // string form.
            if (SettingId != null)
            {
                Caption += $" '{tournamentSetting.Name}' #{SettingId}";
            }
        }

        private static string GetCreateCaption(bool isSatellite)
        {
            return isSatellite ? "Create Poker Satellite Live Tournament" : "Create Live Tournament";
        }

        private static string GetViewCaption(bool isSatellite)
        {
            return isSatellite ? "View Poker Satellite Live Tournament" : "View Live Tournament";
        }

        private static string GetEditCaption(bool isSatellite)
        {
            return isSatellite ? "Edit Poker Satellite Live Tournament" : "Edit Live Tournament";
        }

        private static string GetCloneCaption()
        {
            return "Clone Live Tournament";
        }

        private string GetCaption()
        {
            // Clone ignores the satellite flag; any other unlisted operation type throws
            // TorsatraException naming the type.
            var operationType = bean.OperationType;
            return operationType switch
            {
                OperationType.Create => GetCreateCaption(IsSatellite),
                OperationType.Edit => GetEditCaption(IsSatellite),
                OperationType.View => GetViewCaption(IsSatellite),
                OperationType.Clone => GetCloneCaption(),
                _ => throw new TorsatraException("Unsupported type: " + operationType)
            };
        }

        public void Load()
        {
            // Stays true until SetData clears it.
            IsLoading = true;

            // Clone counts as create mode, so it shows no status and Init later skips the id and
            // caption suffix.
            IsCreateMode = bean.OperationType == OperationType.Create || bean.OperationType == OperationType.Clone;
            if (!IsCreateMode)
            {
                StatusName = bean.TournamentSettingStatus;
            }

            // Set before GetCaption, which reads IsSatellite to choose the satellite wording.
            IsSatellite = bean.IsSatellite;

            Caption = GetCaption();

            LiveTournamentSettingGeneralViewModel.Load();
            LiveTournamentSettingScheduleViewModel.Load();
        }

        public override bool Validate()
        {
            // When base validation passes, no inactive-tab check is needed.
            if (base.Validate())
            {
                return true;
            }

            // Index 0 is the general tab and 1 the schedule tab, matching the messages in
            // ValidateProperty. The flag is raised only when the visible tab is valid and the
            // hidden one is not; errors on the visible tab already show there. Any other index
            // raises nothing.
            switch (SelectedIndex)
            {
                case 0:
                    if (LiveTournamentSettingGeneralViewModel.IsValid && !LiveTournamentSettingScheduleViewModel.IsValid)
                    {
                        ShowInactiveTabError = true;
                        Validate(nameof(ShowInactiveTabError));
                    }

                    break;
                case 1:
                    if (LiveTournamentSettingScheduleViewModel.IsValid && !LiveTournamentSettingGeneralViewModel.IsValid)
                    {
                        ShowInactiveTabError = true;
                        Validate(nameof(ShowInactiveTabError));
                    }

                    break;
            }

            // Base validation failed, so false is returned whether or not the flag was raised.
            return false;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(ShowInactiveTabError):
                {
                    // Only this property yields errors here: the message names the tab other than
                    // the selected one. An unset flag or any other index yields nothing.
                    if (ShowInactiveTabError)
                    {
                        switch (SelectedIndex)
                        {
                            case 0:
                                yield return new ValidationError("There are errors in schedule");

                                break;
                            case 1:
                                yield return new ValidationError("There are errors in general settings");

                                break;
                        }
                    }

                    break;
                }
            }
        }
    }
}
