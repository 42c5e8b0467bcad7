/*
 * Combines the start date and time editor with the announcement editor for a live tournament's
 * one-time schedule. Both children share one messenger, so start changes reach the announcement
 * checks. SetDefault, Load and the read-only state are passed down to the children. Init copies
 * the setting's first start date and zone into the start editor before filling the announcement
 * fields. Save writes the chosen zone and single start into the bean's once-schedule, then assigns
 * that schedule and the announcement values to the setting.
 */
using DevExpress.Mvvm;
using NodaTime;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
    internal class LiveTournamentSettingScheduleViewModel : BaseValidateViewModel
    {
        public LiveTournamentSettingScheduleViewModel(IMessenger messenger, LiveTournamentSettingBean bean)
        {
            this.bean = bean;
            StartDateTimeLiveTournamentViewModel = new StartDateTimeLiveTournamentViewModel(messenger, bean.TimeZoneIds);
            AnnouncementLiveTournamentViewModel = new AnnouncementLiveTournamentViewModel(messenger);
        }

        public AnnouncementLiveTournamentViewModel AnnouncementLiveTournamentViewModel { get; }
        public StartDateTimeLiveTournamentViewModel StartDateTimeLiveTournamentViewModel { get; }

        public void SetDefault()
        {
            AnnouncementLiveTournamentViewModel.SetDefault();
            StartDateTimeLiveTournamentViewModel.SetDefault();
        }

        public void Load()
        {
            IsReadOnly = bean.IsReadOnly;
            StartDateTimeLiveTournamentViewModel.IsReadOnly = IsReadOnly;
            StartDateTimeLiveTournamentViewModel.TimeZoneViewModel.IsReadOnly = IsReadOnly;
            AnnouncementLiveTournamentViewModel.Load(bean);
        }

        public void SetTournamentSetting(BLBaseTournamentSetting setting)
        {
            tournamentSetting = setting;
            AnnouncementLiveTournamentViewModel.SetTournamentSetting(setting);
        }

        public void Init()
        {
            var baseSchedule = tournamentSetting.Schedule;
            // The cast requires a BLOnceSchedule; another schedule type throws
            // InvalidCastException, and First throws if StartDates is empty.
            var onceSchedule = (BLOnceSchedule)baseSchedule;
            StartDateTimeLiveTournamentViewModel.SetDates(onceSchedule.StartDates.First(), baseSchedule.TimeZone);
            // Errors raised by the Date and Time setters while the stored values were applied are
            // cleared before they are shown.
            StartDateTimeLiveTournamentViewModel.ClearDateTimeErrors();
            AnnouncementLiveTournamentViewModel.ClearValidationErrors();
            // This runs after SetTournamentSetting, which hands the same setting to the
            // announcement editor.
            AnnouncementLiveTournamentViewModel.Init();
        }

        public void Save()
        {
            var schedule = bean.OnceSchedule;
            schedule.TimeZone = StartDateTimeLiveTournamentViewModel.TimeZoneViewModel.SelectedTimeZoneItem.TimeZone;
            // Only one start date is stored, taken from the editor's date and time combined to the
            // minute.
            schedule.StartDates = new[] { StartDateTimeLiveTournamentViewModel.StartDateTime };
            tournamentSetting.Passwords = null;
            AnnouncementLiveTournamentViewModel.Save();
            tournamentSetting.Schedule = schedule;
        }

        private readonly LiveTournamentSettingBean bean;
        private BLBaseTournamentSetting tournamentSetting;
    }
}
