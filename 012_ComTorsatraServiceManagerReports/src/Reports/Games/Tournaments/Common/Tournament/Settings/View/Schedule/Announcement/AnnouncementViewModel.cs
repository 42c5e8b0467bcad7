/*
 * Edits four tournament timing windows (announce, registration, seating and completed), each shown
 * as a number plus a unit and stored as a TimeSpan through PeriodTypesConverter. Init fills the
 * fields from a tournament setting and Save writes them back. Messenger messages supply the time
 * zone and the earliest start date, which ValidatePeriod uses to reject windows that would have
 * begun before now. Setting any value or unit re-runs validation on the fields its rules depend
 * on, to keep announce ≥ registration ≥ seating with none zero. Changes to the announce or
 * registration window are broadcast as an AnnouncementChangedMessage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Announcement
{
    internal class AnnouncementViewModel : BaseTournamentSettingViewModel
    {
        /// <summary>
        /// Used both to receive the schedule messages and to send AnnouncementChangedMessage.
        /// </summary>
        private readonly IMessenger messenger;

        /// <summary>
        /// Set only through OnScheduleTypeChanged; when true, the seating window also gets the
        /// past-date check.
        /// </summary>
        private bool isOnce;

        /// <summary>
        /// Earliest known tournament start; null turns off every past-date check in ValidatePeriod.
        /// </summary>
        private LocalDateTime? startDate;

        /// <summary>
        /// Null until the first TimeZoneChangeMessage arrives, and while null ValidatePeriod passes
        /// every period.
        /// </summary>
        private DateTimeZone timeZone;
        private ObservableCollection<ItemViewModel<PeriodType>> periodTypeList;
        private ObservableCollection<ItemViewModel<PeriodType>> seatingPeriodTypeList;
        private int announcePeriodValue;
        private PeriodType? announcePeriodType;
        private int registrationPeriodValue;
        private PeriodType? registrationPeriodType;
        private int seatingPeriodValue;
        private PeriodType? seatingPeriodType;
        private int completedPeriodValue;
        private PeriodType? completedPeriodType;
        private bool announceImmediately;
        public AnnouncementViewModel(IMessenger messenger)
        {
            this.messenger = messenger;

            // The start-schedule registration passes SchedulePeriodTypes.Once as a DevExpress
            // token, so only messages sent with that token reach OnStartDateChanged.
            messenger.Register<TimeZoneChangeMessage>(this, OnTimeZoneChanged);
            messenger.Register<StartScheduleChangedMessage>(this, SchedulePeriodTypes.Once, OnStartDateChanged);
            messenger.Register<TimelineChangedMessage>(this, OnTimelineChanged);
        }
        public ObservableCollection<ItemViewModel<PeriodType>> PeriodTypeList
        {
            get => this.periodTypeList;
            set => this.SetPropertyValue(ref this.periodTypeList, value);
        }

        public ObservableCollection<ItemViewModel<PeriodType>> SeatingPeriodTypeList
        {
            get => this.seatingPeriodTypeList;
            set => this.SetPropertyValue(ref this.seatingPeriodTypeList, value);
        }

        public int AnnouncePeriodValue
        {
            get => this.announcePeriodValue;
            set
            {
                // The change handler runs only when SetPropertyValue reports a change, so
                // assigning the same value triggers no validation or message.
                if (this.SetPropertyValue(ref this.announcePeriodValue, value))
                {
                    this.OnAnnouncePeriodValueChanged();
                }
            }
        }

        public PeriodType? AnnouncePeriodType
        {
            get => this.announcePeriodType;
            set
            {
                if (this.SetPropertyValue(ref this.announcePeriodType, value))
                {
                    this.OnAnnouncePeriodTypeChanged();
                }
            }
        }

        public bool AnnounceImmediately
        {
            get => this.announceImmediately;
            set
            {
                if (this.SetPropertyValue(ref this.announceImmediately, value))
                {
                    this.OnAnnounceImmediatelyChanged();
                }
            }
        }

        public int RegistrationPeriodValue
        {
            get => this.registrationPeriodValue;

            set
            {
                if (this.SetPropertyValue(ref this.registrationPeriodValue, value))
                {
                    this.OnRegistrationPeriodValueChanged();
                }
            }
        }

        public PeriodType? RegistrationPeriodType
        {
            get => this.registrationPeriodType;

            set
            {
                if (this.SetPropertyValue(ref this.registrationPeriodType, value))
                {
                    this.OnRegistrationPeriodTypeChanged();
                }
            }
        }

        public int SeatingPeriodValue
        {
            get => this.seatingPeriodValue;

            set
            {
                if (this.SetPropertyValue(ref this.seatingPeriodValue, value))
                {
                    this.OnSeatingPeriodValueChanged();
                }
            }
        }

        public PeriodType? SeatingPeriodType
        {
            get => this.seatingPeriodType;

            set
            {
                if (this.SetPropertyValue(ref this.seatingPeriodType, value))
                {
                    this.OnSeatingPeriodTypeChanged();
                }
            }
        }

        public int CompletedPeriodValue
        {
            get => completedPeriodValue;

            set
            {
                // Unlike the other value setters, no handler follows here; the completed value is
                // revalidated only when its unit changes.
                this.SetPropertyValue(ref this.completedPeriodValue, value);
            }
        }

        public PeriodType? CompletedPeriodType
        {
            get => completedPeriodType;

            set
            {
                if (this.SetPropertyValue(ref this.completedPeriodType, value))
                {
                    this.OnCompletedPeriodTypeChanged();
                }
            }
        }

        /// <summary>
        /// Combines the value and unit into one TimeSpan. With no unit chosen it reads as zero,
        /// which then fails the "cannot be zero" rule. The setter splits a TimeSpan back into value
        /// and unit and assigns both through the public setters, so their handlers fire, the value
        /// first and then the unit.
        /// </summary>
        private TimeSpan AnnouncePeriod
        {
            get
            {
                if (!this.AnnouncePeriodType.HasValue)
                {
                    return TimeSpan.Zero;
                }
                return PeriodTypesConverter.GetPeriod(this.AnnouncePeriodValue, this.AnnouncePeriodType.Value);
            }
            set
            {
                var pair = PeriodTypesConverter.ParsePeriod(value);
                this.AnnouncePeriodValue = pair.Item1;
                this.AnnouncePeriodType = pair.Item2;
            }
        }

        private TimeSpan RegistrationPeriod
        {
            get
            {
                if (!this.RegistrationPeriodType.HasValue)
                {
                    return TimeSpan.Zero;
                }
                return PeriodTypesConverter.GetPeriod(this.RegistrationPeriodValue, this.RegistrationPeriodType.Value);
            }
            set
            {
                var pair = PeriodTypesConverter.ParsePeriod(value);
                this.RegistrationPeriodValue = pair.Item1;
                this.RegistrationPeriodType = pair.Item2;
            }
        }

        private TimeSpan SeatingPeriod
        {
            get
            {
                if (!this.SeatingPeriodType.HasValue)
                {
                    return TimeSpan.Zero;
                }
                return PeriodTypesConverter.GetPeriod(this.SeatingPeriodValue, this.SeatingPeriodType.Value);
            }
            set
            {
                var pair = PeriodTypesConverter.ParsePeriod(value);
                this.SeatingPeriodValue = pair.Item1;
                this.SeatingPeriodType = pair.Item2;
            }
        }

        private TimeSpan CompletedPeriod
        {
            get
            {
                if (!this.CompletedPeriodType.HasValue)
                {
                    return TimeSpan.Zero;
                }
                return PeriodTypesConverter.GetPeriod(this.CompletedPeriodValue, this.CompletedPeriodType.Value);
            }
            set
            {
                var pair = PeriodTypesConverter.ParsePeriod(value);
                this.CompletedPeriodValue = pair.Item1;
                this.CompletedPeriodType = pair.Item2;
            }
        }
        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            // base.Load runs first; then the unit lists are rebuilt. Seating gets its own list
            // built from second and minute units.
            this.PeriodTypeList = ComboUtils.GetItemViewModels(PeriodTypesConverter.MinuteHourDayWeekMonthDictionary);
            this.SeatingPeriodTypeList = ComboUtils.GetItemViewModels(PeriodTypesConverter.SecondMinuteDictionary);
        }

        public override void SetDefault()
        {
            // These defaults keep the ordering rules: 1 day (24 h) ≥ 6 h ≥ 1 min, and the
            // completed window is 3 h, so none is zero.
            this.AnnouncePeriodValue = 1;
            this.AnnouncePeriodType = PeriodType.Day;
            this.RegistrationPeriodValue = 6;
            this.RegistrationPeriodType = PeriodType.Hour;
            this.SeatingPeriodValue = 1;
            this.SeatingPeriodType = PeriodType.Minute;
            this.CompletedPeriodValue = 3;
            this.CompletedPeriodType = PeriodType.Hour;
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            // Each assignment goes through the setters and raises validation. Announce is checked
            // here against the old registration value, but the registration handlers below check
            // announce again once it is set.
            this.AnnouncePeriod = tournamentSetting.AnnouncePeriod;
            this.AnnounceImmediately = tournamentSetting.AnnounceForFirst;
            this.RegistrationPeriod = tournamentSetting.RegistrationPeriod;
            this.SeatingPeriod = tournamentSetting.SeatingPeriod;
            this.CompletedPeriod = tournamentSetting.CompletePeriod;
        }
        public override void Save()
        {
            // tournamentSetting is the object the base class holds. Periods are rebuilt from the
            // current value and unit, so a missing unit saves TimeSpan.Zero.
            this.tournamentSetting.AnnouncePeriod = this.AnnouncePeriod;
            this.tournamentSetting.AnnounceForFirst = this.AnnounceImmediately;
            this.tournamentSetting.RegistrationPeriod = this.RegistrationPeriod;
            this.tournamentSetting.SeatingPeriod = this.SeatingPeriod;
            this.tournamentSetting.CompletePeriod = this.CompletedPeriod;
        }

        private void OnAnnouncePeriodValueChanged()
        {
            this.OnAnnouncementChanged();
        }

        private void OnAnnouncePeriodTypeChanged()
        {
            // A new unit changes the announce TimeSpan even when the number is the same, so the
            // value field is checked again.
            this.Validate(nameof(AnnouncePeriodValue));
            this.OnAnnouncementChanged();
        }

        private void OnAnnounceImmediatelyChanged()
        {
            // Announcing immediately skips the past-date check for announce, so that field's
            // errors must be rebuilt.
            this.Validate(nameof(AnnouncePeriodValue));
        }

        private void OnRegistrationPeriodValueChanged()
        {
            // The registration window sits between the other two rules: announce must not be
            // shorter and seating must not be longer, so both neighbours are checked again.
            this.Validate(nameof(AnnouncePeriodValue));
            this.Validate(nameof(SeatingPeriodValue));

            this.OnAnnouncementChanged();
        }

        private void OnRegistrationPeriodTypeChanged()
        {
            this.Validate(nameof(AnnouncePeriodValue));
            this.Validate(nameof(RegistrationPeriodValue));
            this.Validate(nameof(SeatingPeriodValue));

            this.OnAnnouncementChanged();
        }
        private void OnSeatingPeriodValueChanged()
        {
            // Seating only limits registration and itself, so announce is left alone.
            this.Validate(nameof(RegistrationPeriodValue));
        }

        private void OnSeatingPeriodTypeChanged()
        {
            this.Validate(nameof(RegistrationPeriodValue));
            this.Validate(nameof(SeatingPeriodValue));
        }

        private void OnCompletedPeriodTypeChanged()
        {
            this.Validate(nameof(CompletedPeriodValue));
        }
        private void OnAnnouncementChanged()
        {
            // The flag is true when every error on the announce and registration values has type
            // Critical, and also when both have no errors at all.
            bool valid = this.GetErrors(nameof(AnnouncePeriodValue))
                    .Cast<ValidationErrors>()
                    .All(error => error.ErrorType == ErrorType.Critical)
                && this.GetErrors(nameof(RegistrationPeriodValue))
                    .Cast<ValidationErrors>()
                    .All(error => error.ErrorType == ErrorType.Critical);
            this.messenger.Send(new AnnouncementChangedMessage(valid, this.AnnouncePeriod, RegistrationPeriod));
        }

        /// <summary>
        /// The caller sets the schedule kind. Only the seating check depends on it, so only that
        /// field is validated again.
        /// </summary>
        public void OnScheduleTypeChanged(bool isOnce)
        {
            this.isOnce = isOnce;

            this.Validate(nameof(SeatingPeriodValue));
        }

        private void OnTimeZoneChanged(TimeZoneChangeMessage message)
        {
            this.timeZone = message.TimeZone;
        }

        private void OnStartDateChanged(StartScheduleChangedMessage message)
        {
            // Takes the earliest start date, and only from a valid message with at least one date.
            // Otherwise the date becomes null, which turns off past-date checks.
            this.startDate = message.IsValid && message.StartDates.Count > 0
                ? message.StartDates.Min()
                : default(LocalDateTime?);

            this.Validate(nameof(AnnouncePeriodValue));
            this.Validate(nameof(RegistrationPeriodValue));
            this.Validate(nameof(SeatingPeriodValue));
        }

        private void OnTimelineChanged(TimelineChangedMessage message)
        {
            // Start dates here are taken only when the timeline reports IsChanged false. Seating
            // is not checked again on this path.
            this.startDate = !message.IsChanged && message.StartDates.Count > 0
                ? message.StartDates.Min()
                : default(LocalDateTime?);

            this.Validate(nameof(AnnouncePeriodValue));
            this.Validate(nameof(RegistrationPeriodValue));
        }

        /// <summary>
        /// Each field can yield several errors at once; for example, an announce period of 0 with a
        /// registration of 6 h yields both the "less than registration" and the "cannot be zero"
        /// errors. Only the past-date failures for announce and registration are built with
        /// ErrorType.Critical.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(AnnouncePeriodValue))
            {
                // Skipped when announcing immediately, since then no announce window precedes the
                // start.
                if (!this.AnnounceImmediately && !this.ValidatePeriod(this.AnnouncePeriod,
                        Resources.ANNOUNCMENT_ONLYONCE_UNCORRECT_MESSAGE, out var messageHandle))
                {
                    yield return new ValidationError(ErrorType.Critical, messageHandle);
                }

                if (this.AnnouncePeriod < this.RegistrationPeriod)
                {
                    yield return new ValidationError(Resources.ANNOUNCE_PERIOD_CANNOT_BE_LESS_REGISTRATION_PERIOD);
                }

                if (this.AnnouncePeriod == TimeSpan.Zero)
                {
                    yield return new ValidationError(Resources.ANNOUNCE_PERIOD_VALUE_CANNOT_BE_NULL);
                }
            }

            if (propertyName == nameof(RegistrationPeriodValue))
            {
                // Registration always gets the past-date check, with no flag to turn it off.
                if (!this.ValidatePeriod(this.RegistrationPeriod,
                        Resources.REGISTRATION_SCHEDULES_UNCORRECT_MESSAGE, out var messageHandle))
                {
                    yield return new ValidationError(ErrorType.Critical, messageHandle);
                }

                if (this.RegistrationPeriod < this.SeatingPeriod)
                {
                    yield return new ValidationError("'Registration Period' can't be less than 'Seating Period'");
                }

                if (this.RegistrationPeriod == TimeSpan.Zero)
                {
                    yield return new ValidationError(Resources.REGISTRATION_PERIOD_VALUE_CANNOT_BE_NULL);
                }
            }

            if (propertyName == nameof(SeatingPeriodValue))
            {
                // The past-date check for seating runs only for one-time schedules, and its error
                // is built without ErrorType.Critical.
                if (isOnce &&
                    !this.ValidatePeriod(this.SeatingPeriod, Resources.SEATING_SCHEDULES_UNCORRECT_MESSAGE, out var messageHandle))
                {
                    yield return new ValidationError(messageHandle);
                }

                if (this.RegistrationPeriod < this.SeatingPeriod)
                {
                    yield return new ValidationError("'Seating Period' can't be greater than 'Registration Period'");
                }

                if (this.SeatingPeriod == TimeSpan.Zero)
                {
                    yield return new ValidationError(Resources.SEATING_PERIOD_VALUE_CANNOT_BE_NULL);
                }
            }

            if (propertyName == nameof(this.CompletedPeriodValue))
            {
                if (this.CompletedPeriod == TimeSpan.Zero)
                {
                    yield return new ValidationError(Resources.COMPLETED_PERIOD_VALUE_CANNOT_BE_NULL);
                }
            }
        }

        /// <summary>
        /// Returns false when the window would open at or before the current time in the chosen
        /// zone. Example: start 10:00 with a 1-day period gives an opening at 10:00 the day before;
        /// if now is later, the text is filled with that opening time, the zone's short name, and
        /// the days, hours and minutes of the gap. With no zone or no start date it returns true
        /// and an empty text.
        /// </summary>
        private bool ValidatePeriod(TimeSpan period, string format, out string errorText)
        {
            if (this.timeZone != null && this.startDate.HasValue)
            {
                // Subtracts the period as ticks from a local date-time, so the opening is local
                // and has no zone attached.
                var startInstant = this.startDate.Value - Period.FromTicks(period.Ticks);

                // "Now" is moved into the same zone as the start date before the two are compared.
                var nowDate = SystemClock.Instance.GetCurrentInstant()
                    .InZone(this.timeZone)
                    .LocalDateTime;

                if (startInstant <= nowDate)
                {
                    var timeZoneShortName = timeZone.GetShortName() ?? "";
                    var difference = nowDate - startInstant;
                    errorText = string.Format(format, startInstant, timeZoneShortName, difference.Days,
                        difference.Hours, difference.Minutes);
                    return false;
                }
            }

            errorText = string.Empty;
            return true;
        }

        /// <summary>
        /// Clears the announce, registration and seating errors; completed-period errors are left
        /// in place.
        /// </summary>
        public void ClearValidationErrors()
        {
            this.ClearErrors(nameof(AnnouncePeriodValue));
            this.ClearErrors(nameof(RegistrationPeriodValue));
            this.ClearErrors(nameof(SeatingPeriodValue));
        }
    }
}
