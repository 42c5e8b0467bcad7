/*
 * Backs the enable dialog for a contest setting: it shows the stored schedule, lets the user
 * adjust the time zone and the period-specific dates, and sends the enable request. The
 * constructor derives read-only display values from the schedule. It also builds a period view
 * model matching the schedule type, sharing one TimeZoneViewModel with it. Save takes the schedule
 * from that period model and passes only its start and finish dates with the chosen time zone to
 * the repository. EditSettingCommand instead hands over to the edit flow and closes this dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.EnableContestSetting.View
{
    internal class EnableContestSettingViewModel : AsyncSaveViewModel
    {
        private readonly ContestSettingsReport settingsReport;
        private readonly ContestSettingRepository repository;
        private readonly ILinksManager linksManager;

        public EnableContestSettingViewModel(ContestSettingsReport settingsReport, bool editContestEnabled,
            IEnumerable<string> timeZoneIds, ContestSettingRepository repository, ILinksManager linksManager)
        {
            this.settingsReport = settingsReport;
            this.repository = repository;
            this.linksManager = linksManager;

            // Created before the period view model, which receives it in
            // CreatePeriodicalViewModel.
            TimeZoneViewModel = new TimeZoneViewModel(null);
            TimeZoneViewModel.Init(timeZoneIds);
            TimeZoneViewModel.SelectedTimeZoneId = settingsReport.Schedule.TimeZoneId;

            ContestSchedule schedule = settingsReport.Schedule;
            ScheduleType = schedule.Type;

            TimeSpan? from = schedule.ActivityPeriodFrom;
            TimeSpan? to = schedule.ActivityPeriodTo;

            // Shown for lotteries only; a null or zero PeriodsCount hides it, and PeriodsCount
            // itself falls back to 0.
            ShowPeriodsCount = settingsReport.ContestType == ContestType.Lottery && schedule.PeriodsCount > 0;
            PeriodsCount = schedule.PeriodsCount ?? 0;
            // Intraday hours are shown for hourly schedules that do not cover the whole day: a
            // start other than 00:00, or an end whose hours and minutes differ from 23:59. E.g.
            // 00:00 to 23:59 hides them, 08:00 to 23:59 shows them, and both null hides them.
            ShowIntradayActivity = schedule.Type == ContestSchedulePeriod.Hourly
                                   && ((from.HasValue && from != new TimeSpan())
                                       || (to.HasValue && to.Value.GetHoursAndMinutesTimeSpan() != new TimeSpan(23, 59, 0)));
            IntradayActivityFrom = from ?? new TimeSpan();
            IntradayActivityTo = to ?? new TimeSpan();

            // Defaults are applied before OnLoad gives the model the status, the stored schedule,
            // the current contest and whether the setting has contests.
            PeriodicalViewModel = CreatePeriodicalViewModel(schedule.Type);
            PeriodicalViewModel.SetDefault();
            PeriodicalViewModel.OnLoad(settingsReport.StatusType, schedule, settingsReport.CurrentContest,
                settingsReport.HasContests);

            // Only the one-time period model takes the prize drop count.
            if (PeriodicalViewModel is OnlyOnceViewModel onlyOnceViewModel)
                onlyOnceViewModel.SetPrizeDropsNumber(settingsReport.PrizeDropsNumber);

            EditContestEnabled = editContestEnabled;
            EditSettingCommand = new DelegateCommand(EditSetting);
        }

        public ContestSchedulePeriod ScheduleType { get; }

        public bool ShowPeriodsCount { get; }

        public int PeriodsCount { get; }

        public bool ShowIntradayActivity { get; }

        public TimeSpan IntradayActivityFrom { get; }

        public TimeSpan IntradayActivityTo { get; }

        public TimeZoneViewModel TimeZoneViewModel { get; }

        public PeriodViewModel PeriodicalViewModel { get; }

        public bool EditContestEnabled { get; }

        public ICommand EditSettingCommand { get; }

        /// <summary>
        /// Maps each schedule period to its view model; any other value throws TorsatraException,
        /// which aborts the constructor.
        /// </summary>
        private PeriodViewModel CreatePeriodicalViewModel(ContestSchedulePeriod period)
        {
            switch (period)
            {
                case ContestSchedulePeriod.OnlyOnce:
                    return new OnlyOnceViewModel(TimeZoneViewModel, null);
                case ContestSchedulePeriod.Hourly:
                    return new HourlyViewModel(TimeZoneViewModel);
                case ContestSchedulePeriod.Daily:
                    return new DailyViewModel(TimeZoneViewModel);
                case ContestSchedulePeriod.Weekly:
                    return new WeeklyViewModel(TimeZoneViewModel);
                case ContestSchedulePeriod.Monthly:
                    return new MonthlyViewModel(TimeZoneViewModel);
                case ContestSchedulePeriod.Yearly:
                    return new YearlyViewModel(TimeZoneViewModel);
                default:
                    throw new TorsatraException($"Unknown contest schedule period {period}");
            }
        }

        /// <summary>
        /// Hands the setting to the edit flow by id, contest type and schedule type, then closes
        /// this dialog without enabling it.
        /// </summary>
        private void EditSetting()
        {
            ContestSettingActionLogic logic = new ContestSettingActionLogic(settingsReport.Server, linksManager);
            logic.Edit(settingsReport.Guid, settingsReport.ContestType, settingsReport.Schedule.Type);
            Close();
        }

        protected override async Task Save()
        {
            // Only StartDate and FinishDate of the rebuilt schedule are sent, along with the
            // selected time zone id.
            ContestSchedule schedule = PeriodicalViewModel.Save();

            AsyncCallEventArgs args =
                await repository.EnableContestSetting(settingsReport.Guid, TimeZoneViewModel.SelectedTimeZoneId,
                    schedule.StartDate, schedule.FinishDate);
            OnSave(args.IsLoaded);

            // For CashDropV2 after a successful call, exactly one changed ContestSettingsReport is
            // expected back; Single throws if there are none or several. A start date already in
            // the past triggers an information message.
            if (args.IsLoaded && settingsReport.ContestType == ContestType.CashDropV2)
            {
                ContestSettingsReport contestSetting = (ContestSettingsReport) args.ChangedObjects.Cast<ContestSettingsReport>()
                    .Single();

                if (contestSetting.IsStartDateInPast)
                {
                    CashDropInfoShower infoShower = new CashDropInfoShower(linksManager, contestSetting);
                    infoShower.ShowStartDateInPast();
                }
            }

            // Logic errors are shown after OnSave, whether or not the call loaded.
            if (args.LogicErrors.Any())
                args.LogicErrors.ShowLogicErrorMessages();
        }
    }
}
