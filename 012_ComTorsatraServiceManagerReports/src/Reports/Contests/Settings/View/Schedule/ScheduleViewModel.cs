/*
 * Coordinates the schedule section of a contest setting: one editor per schedule type, a shared
 * time-zone selector, and the bean holding the setting. Init must run first to store the bean and
 * load the zones; OnLoad then selects the zone and the editor for the stored type and loads it,
 * and Save writes that editor's schedule and the zone id back into the bean. Choosing another
 * editor resets every editor and announces the change over the messenger, and a zone change is
 * forwarded to the current editor.
 */
using DevExpress.Mvvm;
using NodaTime;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule
{
    internal class ScheduleViewModel : BaseValidateViewModel
    {
        #region Fields

        private readonly IMessenger messenger;
        /// <summary>
        /// Each schedule type maps to its own editor instance, all built with the same
        /// TimeZoneViewModel, so values are distinct and the reverse lookup in
        /// OnPeriodViewModelChanged finds exactly one key.
        /// </summary>
        private readonly IReadOnlyDictionary<ContestSchedulePeriod, PeriodViewModel> periodViewModelDictionary;

        private ContestSettingBean bean;

        private TimeZoneViewModel timeZoneViewModel;
        private ObservableCollection<PeriodViewModel> periodViewModelList;
        private PeriodViewModel periodViewModel;
        private bool isEditMode;
        private bool isTimeZoneReadOnly;

        #endregion Fields

        #region Constructor

        public ScheduleViewModel(IMessenger messenger)
        {
            this.messenger = messenger;

            TimeZoneViewModel = new TimeZoneViewModel(OnTimeZoneChanged);
            periodViewModelDictionary = new Dictionary<ContestSchedulePeriod, PeriodViewModel>
            {
                [ContestSchedulePeriod.OnlyOnce] = new OnlyOnceViewModel(TimeZoneViewModel, messenger),
                [ContestSchedulePeriod.Hourly] = new HourlyViewModel(TimeZoneViewModel),
                [ContestSchedulePeriod.Daily] = new DailyViewModel(TimeZoneViewModel),
                [ContestSchedulePeriod.Weekly] = new WeeklyViewModel(TimeZoneViewModel),
                [ContestSchedulePeriod.Monthly] = new MonthlyViewModel(TimeZoneViewModel),
                [ContestSchedulePeriod.Yearly] = new YearlyViewModel(TimeZoneViewModel)
            };

            // The list offered to the view holds the same instances as the dictionary.
            PeriodViewModelList = new ObservableCollection<PeriodViewModel>(periodViewModelDictionary.Values);
        }

        #endregion Constructor

        #region Properties

        public TimeZoneViewModel TimeZoneViewModel
        {
            get => timeZoneViewModel;
            set => SetPropertyValue(ref timeZoneViewModel, value);
        }

        public ObservableCollection<PeriodViewModel> PeriodViewModelList
        {
            get => periodViewModelList;
            set => SetPropertyValue(ref periodViewModelList, value);
        }

        public PeriodViewModel PeriodViewModel
        {
            get => periodViewModel;
            set
            {
                if (!SetPropertyValue(ref periodViewModel, value))
                    return;

                OnPeriodViewModelChanged();
            }
        }

        public bool IsEditMode
        {
            get => isEditMode;
            set => SetPropertyValue(ref isEditMode, value);
        }

        public bool IsTimeZoneReadOnly
        {
            get => isTimeZoneReadOnly;
            set => SetPropertyValue(ref isTimeZoneReadOnly, value);
        }

        #endregion Properties

        #region Public Methods

        public void Init(ContestSettingBean bean)
        {
            this.bean = bean;
            TimeZoneViewModel.Init(bean.TimeZoneIds);
        }

        public void SetDefault()
        {
            TimeZoneViewModel.SetDefault();

            // If this changes the editor, the setter resets all editors and sends the change
            // message.
            PeriodViewModel = periodViewModelDictionary[ContestSchedulePeriod.OnlyOnce];
        }

        public void OnLoad()
        {
            ContestSetting contestSetting = bean.ContestSetting;

            // The zone is set before the editor is chosen and loaded; its change callback reaches
            // only the editor selected at that moment.
            TimeZoneViewModel.SelectedTimeZoneId = contestSetting.Schedule.TimeZoneId;
            IsEditMode = bean.OperationType == OperationType.Edit;
            // The zone is locked only when editing a disabled OnlyOnce setting that already has
            // contests.
            IsTimeZoneReadOnly = IsEditMode &&
                contestSetting.Schedule.Type == ContestSchedulePeriod.OnlyOnce && contestSetting.Status == ContestSettingStatus.Disabled && contestSetting.HasContests;
            // Selecting the editor first matters: a change of editor resets all editors, which
            // would wipe a load done before it.
            PeriodViewModel = periodViewModelDictionary[contestSetting.Schedule.Type];
            PeriodViewModel.IsEditMode = IsEditMode;
            PeriodViewModel.OnLoad(contestSetting.Status, contestSetting.Schedule, contestSetting.CurrentContest, contestSetting.HasContests);
        }

        public void SetContestType(ContestType contestType)
        {
            bool isLottery = contestType == ContestType.Lottery;

            foreach (var period in periodViewModelList)
            {
                period.IsLottery = isLottery;

                if (period is DailyViewModel daily)
                {
                    // The activity window is shown only on the daily editor and only for contest
                    // types other than Lottery, Unknown and CashDropV2.
                    daily.IsActivityVisible = !isLottery && (contestType != ContestType.Unknown && contestType != ContestType.CashDropV2);
                }
            }
        }

        public void Save()
        {
            var contestSetting = bean.ContestSetting;
            contestSetting.Schedule = periodViewModel.Save();
            // The zone id is written onto the schedule after the editor has built it.
            contestSetting.Schedule.TimeZoneId = TimeZoneViewModel.SelectedTimeZoneId;
        }

        #endregion Public Methods

        private void OnTimeZoneChanged(DateTimeZone timeZone)
        {
            // No editor is selected until SetDefault or OnLoad assigns one, hence the null check.
            PeriodViewModel?.OnTimeZoneChanged();
        }

        private void OnPeriodViewModelChanged()
        {
            foreach (var periodViewModel in PeriodViewModelList)
            {
                periodViewModel.SetDefault();
            }

            if (PeriodViewModel is OnlyOnceViewModel onlyOnceViewModel)
            {
                onlyOnceViewModel.SendDateTimeChangedMessage();
            }
            else
            {
                // For every editor other than OnlyOnce, the message carries its schedule type,
                // found by reverse lookup in the dictionary.
                var scheduleType = periodViewModelDictionary.Single(pair => pair.Value == PeriodViewModel).Key;
                messenger.Send(new ScheduleChangedMessage(scheduleType));
            }
        }
    }
}
