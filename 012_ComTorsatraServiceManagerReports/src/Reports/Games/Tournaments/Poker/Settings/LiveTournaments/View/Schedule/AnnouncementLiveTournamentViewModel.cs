/*
 * Holds a live tournament's announcement lead time and completion period, each as a number plus a
 * period unit, and converts them to and from the TimeSpan values on the tournament setting. The
 * owning schedule view model calls Load, then SetTournamentSetting, then Init to fill the fields,
 * and later calls Save to write them back. Through the messenger it keeps the latest start date
 * and time zone sent by the start editor. It uses them to warn when the announcement moment would
 * already have passed. Either period working out to zero is reported as an error.
 */
using DevExpress.Mvvm;
using NodaTime;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
    internal class AnnouncementLiveTournamentViewModel : BaseValidateViewModel
    {
        public AnnouncementLiveTournamentViewModel(IMessenger messenger)
        {
            // Start-schedule messages come from StartDateTimeLiveTournamentViewModel whenever its
            // date, time or zone changes, so the announcement check follows the start editor.
            messenger.Register<LiveTournamentStartScheduleChangedMessage>(this, OnStartDateChanged);
        }

        public ObservableCollection<ItemViewModel<PeriodType>> PeriodTypeList
        {
            get => periodTypeList;
            set => SetPropertyValue(ref periodTypeList, value);
        }

        public int AnnouncePeriodValue
        {
            get => announcePeriodValue;
            set => SetPropertyValue(ref announcePeriodValue, value);
        }

        public PeriodType? AnnouncePeriodType
        {
            get => announcePeriodType;
            set
            {
                // A new unit changes the resulting period even though the number stays the same,
                // so the number's validation is re-run.
                if (SetPropertyValue(ref announcePeriodType, value))
                {
                    OnAnnouncePeriodTypeChanged();
                }
            }
        }

        public bool AnnounceImmediately
        {
            get => announceImmediately;
            set
            {
                // Turning immediate announcement on or off enables or disables the
                // past-announcement warning, so the number's validation is re-run.
                if (SetPropertyValue(ref announceImmediately, value))
                {
                    OnAnnounceImmediatelyChanged();
                }
            }
        }

        public int CompletedPeriodValue
        {
            get => completedPeriodValue;
            set => SetPropertyValue(ref completedPeriodValue, value);
        }

        public PeriodType? CompletedPeriodType
        {
            get => completedPeriodType;
            set
            {
                if (SetPropertyValue(ref completedPeriodType, value))
                {
                    OnCompletedPeriodTypeChanged();
                }
            }
        }

        /// <summary>
        /// With no unit chosen the period is TimeSpan.Zero, which ValidateProperty reports as an
        /// error.
        /// </summary>
        private TimeSpan AnnouncePeriod
        {
            get => AnnouncePeriodType.HasValue
                ? PeriodTypesConverter.GetPeriod(AnnouncePeriodValue, AnnouncePeriodType.Value)
                : TimeSpan.Zero;
            set
            {
                var pair = PeriodTypesConverter.ParsePeriod(value);
                AnnouncePeriodValue = pair.Item1;
                // The unit is assigned after the number because the unit setter triggers
                // validation that reads both. Setting them in this order means the check sees the
                // new pair together.
                AnnouncePeriodType = pair.Item2;
            }
        }

        private TimeSpan CompletedPeriod
        {
            get => CompletedPeriodType.HasValue
                ? PeriodTypesConverter.GetPeriod(CompletedPeriodValue, CompletedPeriodType.Value)
                : TimeSpan.Zero;
            set
            {
                var pair = PeriodTypesConverter.ParsePeriod(value);
                CompletedPeriodValue = pair.Item1;
                CompletedPeriodType = pair.Item2;
            }
        }

        public void Load(LiveTournamentSettingBean bean)
        {
            IsReadOnly = bean.IsReadOnly;
            // The unit choices come from the converter's minute, hour, day, week and month
            // dictionary.
            PeriodTypeList = ComboUtils.GetItemViewModels(PeriodTypesConverter.MinuteHourDayWeekMonthDictionary);
        }

        public void SetDefault()
        {
            // The default is an announcement one day ahead and a completion period of three hours.
            AnnouncePeriodValue = 1;
            AnnouncePeriodType = PeriodType.Day;
            CompletedPeriodValue = 3;
            CompletedPeriodType = PeriodType.Hour;
        }

        public void Init()
        {
            // SetTournamentSetting must have been called first. Until then tournamentSetting is
            // null and this throws.
            AnnouncePeriod = tournamentSetting.AnnouncePeriod;
            AnnounceImmediately = tournamentSetting.AnnounceForFirst;
            CompletedPeriod = tournamentSetting.CompletePeriod;
        }

        public void SetTournamentSetting(BLBaseTournamentSetting setting)
        {
            tournamentSetting = setting;
        }

        public void Save()
        {
            tournamentSetting.AnnouncePeriod = AnnouncePeriod;
            tournamentSetting.AnnounceForFirst = AnnounceImmediately;
            tournamentSetting.CompletePeriod = CompletedPeriod;
        }

        private void OnAnnouncePeriodTypeChanged()
        {
            Validate(nameof(AnnouncePeriodValue));
        }

        private void OnAnnounceImmediatelyChanged()
        {
            Validate(nameof(AnnouncePeriodValue));
        }

        private void OnCompletedPeriodTypeChanged()
        {
            Validate(nameof(CompletedPeriodValue));
        }

        private void OnStartDateChanged(LiveTournamentStartScheduleChangedMessage message)
        {
            // An invalid start clears the stored date, so ValidatePeriod then skips the
            // past-announcement check.
            startDate = message.IsValid ? message.StartDate : (LocalDateTime?)null;
            timeZone = message.TimeZone;
            Validate(nameof(AnnouncePeriodValue));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(AnnouncePeriodValue))
            {
                // The warning applies only when the tournament is not announced immediately. The
                // zero check below runs regardless, so both messages can be yielded together.
                if (!AnnounceImmediately && !ValidatePeriod(AnnouncePeriod, Resources.ANNOUNCMENT_ONLYONCE_UNCORRECT_MESSAGE, out var errorText))
                {
                    yield return new ValidationError(ErrorType.Warning, errorText, false);
                }

                if (AnnouncePeriod == TimeSpan.Zero)
                {
                    yield return new ValidationError(Resources.ANNOUNCE_PERIOD_VALUE_CANNOT_BE_NULL, false);
                }
            }

            if (propertyName == nameof(CompletedPeriodValue) && CompletedPeriod == TimeSpan.Zero)
            {
                yield return new ValidationError(Resources.COMPLETED_PERIOD_VALUE_CANNOT_BE_NULL, false);
            }
        }

        private bool ValidatePeriod(TimeSpan period, string format, out string errorText)
        {
            // Until a valid start message has arrived, there is nothing to compare against and the
            // period passes.
            if (timeZone == null || startDate == null)
            {
                errorText = string.Empty;
                return true;
            }

            // The announcement moment is the start minus the period, compared in local time with
            // the current clock in the tournament's zone. For example, a start at 18:00 with a
            // one-hour period gives 17:00. If the zone's clock reads 17:30, the check fails and
            // the elapsed 30 minutes fill the message's day, hour and minute slots as 0, 0 and 30.
            var tournamentAnnouncementDate = startDate.Value - Period.FromTicks(period.Ticks);
            var currentDate = SystemClock.Instance.GetCurrentInstant().InZone(timeZone).LocalDateTime;
            if (tournamentAnnouncementDate <= currentDate)
            {
                var shortTimeZoneName = timeZone.GetShortName();
                var timeOfAnnouncement = currentDate - tournamentAnnouncementDate;
                errorText = string.Format(format, tournamentAnnouncementDate, shortTimeZoneName,
                                          timeOfAnnouncement.Days, timeOfAnnouncement.Hours, timeOfAnnouncement.Minutes);
                return false;
            }

            errorText = string.Empty;
            return true;
        }

        public void ClearValidationErrors()
        {
            // Only the announcement number's errors are cleared. Errors on CompletedPeriodValue
            // stay.
            ClearErrors(nameof(AnnouncePeriodValue));
        }

        private bool announceImmediately;
        private PeriodType? announcePeriodType;
        private int announcePeriodValue;
        private PeriodType? completedPeriodType;
        private int completedPeriodValue;
        /// <summary>
        /// This field and startDate stay null until the first start-schedule message arrives.
        /// </summary>
        private DateTimeZone timeZone;
        private ObservableCollection<ItemViewModel<PeriodType>> periodTypeList;
        private LocalDateTime? startDate;
        private BLBaseTournamentSetting tournamentSetting;
    }
}
