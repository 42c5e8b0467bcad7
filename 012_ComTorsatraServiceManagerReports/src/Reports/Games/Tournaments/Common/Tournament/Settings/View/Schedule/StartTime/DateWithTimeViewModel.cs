/*
 * Holds one tournament start as a separate date part and time-of-day part, validates it against a
 * shared StartDateTimeValidationContext, and reports each edit of Date or Time back to that
 * context as an old/new LocalDateTime pair. Whenever the context raises OnContextChanged, this row
 * revalidates both fields. Validation stays off until AllowValidation is set. After that,
 * once-type schedules check Date against today and Time against the registration lead and
 * duplicates. Other schedules check only Time, for duplicates and, when hourly, for repeat-period
 * clashes. DeleteDateWithTimeCommand passes the row to whatever DeleteDateTimeAction is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using NodaTime;
using NodaTime.Extensions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime
{
    internal class DateWithTimeViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// Shared with the other rows of the same schedule; it supplies the schedule type, time
        /// zone and registration minutes, and the duplicate lookups.
        /// </summary>
        private readonly StartDateTimeValidationContext validationContext;

        public Action<DateWithTimeViewModel> DeleteDateTimeAction;

        private bool canDelelte;
        private bool isDefault;

        private DateTime date;
        private DateTime time;

        /// <summary>
        /// Until this is true, ValidateProperty returns null for every property, so the validation
        /// run in the constructor has no effect.
        /// </summary>
        private bool allowValidation;

        public DateWithTimeViewModel(StartDateTimeValidationContext validationContext, LocalDateTime dateTime, bool isSimpleFontSize)
        {
            this.validationContext = validationContext;
            date = dateTime.Date.ToDateTimeUnspecified();
            // Only TimeOfDay of this value is ever read; for example 14:30 becomes 14:30 on the
            // minimum DateTime date.
            time = new DateTime(dateTime.TickOfDay);
            IsSimpleFontSize = isSimpleFontSize;
            DeleteDateWithTimeCommand = new DelegateCommand(DeleteDateTimeExecute);
            // Edits in other rows change the context, and this subscription makes this row recheck
            // itself against them.
            validationContext.OnContextChanged += OnValidationContextChanged;
            ValidateDateTime();
        }

        public DelegateCommand DeleteDateWithTimeCommand { get; }

        public bool IsSimpleFontSize { get; }

        public bool IsDefault
        {
            get => isDefault;
            set
            {
                SetPropertyValue(ref isDefault, value);
                // IsDefaultOrOnceType has no field of its own, so a change of isDefault must
                // announce it explicitly.
                OnPropertyChanged(nameof(IsDefaultOrOnceType));
                ValidateDateTime();
            }
        }

        public bool IsDefaultOrOnceType => isDefault || validationContext.IsOnceType;

        public bool CanDelete
        {
            get => canDelelte;
            set => SetPropertyValue(ref canDelelte, value);
        }

        public DateTime Date
        {
            get => date;
            set
            {
                // The old value is built before SetPropertyValue, because the field holds the new
                // date once the call returns; for example, moving from day D to day E at 18:00
                // reports D 18:00 to E 18:00.
                var time = this.time.TimeOfDay;
                var oldDateTime = date.Date.Add(time);
                var newDateTime = value.Date.Add(time);
                SetPropertyValue(ref date, value);
                // Time's errors depend on the full date and time, for example duplicates and
                // registration lead, so they are recomputed when only the date changes.
                Validate(nameof(Time));
                validationContext.ChangeDateTime(oldDateTime.ToLocalDateTime(), newDateTime.ToLocalDateTime());
            }
        }

        public DateTime Time
        {
            get => time;
            set
            {
                // Only the time-of-day changes here; the stored date is kept and combined with the
                // old and new times.
                var date = this.date.Date;
                var oldDateTime = date.Add(this.time.TimeOfDay);
                var newDateTime = date.Add(value.TimeOfDay);
                SetPropertyValue(ref time, value);
                Validate(nameof(Date));
                validationContext.ChangeDateTime(oldDateTime.ToLocalDateTime(), newDateTime.ToLocalDateTime());
            }
        }

        public bool AllowValidation
        {
            get => allowValidation;
            set
            {
                // No change notification is raised; the two fields are simply revalidated under
                // the new setting.
                allowValidation = value;
                ValidateDateTime();
            }
        }

        /// <summary>
        /// Combines the date part of Date with the time-of-day of Time; the date part of Time is
        /// ignored.
        /// </summary>
        public DateTime GetDateTime()
        {
            var date = Date.Date;
            return date.Add(Time.TimeOfDay);
        }

        private void OnValidationContextChanged()
        {
            ValidateDateTime();
        }

        private void DeleteDateTimeExecute()
        {
            DeleteDateTimeAction?.Invoke(this);
        }

        public void Load(TournamentSettingsBean bean)
        {
            IsReadOnly = bean.IsScheduleSettingsReadOnly;
        }

        private void ValidateDateTime()
        {
            Validate(nameof(Date));
            Validate(nameof(Time));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (!AllowValidation)
            {
                return null;
            }

            // For once-type schedules each field has its own check, and other property names get
            // no errors.
            if (validationContext.IsOnceType)
            {
                if (propertyName == nameof(Date))
                {
                    return ValidateDate();
                }
                if (propertyName == nameof(Time))
                {
                    return ValidateOnceTime();
                }

                return null;
            }

            // For other schedule types Date is never validated; all errors are attached to Time.
            if (propertyName == nameof(Time))
            {
                // Duplicate checking runs first, and an hourly clash is only looked for when no
                // duplicate was found.
                var onceDateTimeListErrors = ValidateOnceDateTimeList();
                if (onceDateTimeListErrors != null && onceDateTimeListErrors.Any())
                {
                    return onceDateTimeListErrors;
                }

                if (validationContext.IsHourlyType)
                {
                    return ValidatePeriodicalDateTimeList();
                }
            }

            return null;
        }

        private IEnumerable<ValidationError> ValidatePeriodicalDateTimeList()
        {
            // The row's full start and the hourly repeat period are passed to the context, which
            // returns the clashing start if there is one.
            var dublicateDateTime = validationContext.GetDublicateDateTime(GetDateTime().ToLocalDateTime(), validationContext.HourlyRepeatPeriod);
            if (dublicateDateTime.HasValue)
            {
                yield return new ValidationError(
                    $"These tournaments duplicate tournaments with a start time of {dublicateDateTime:HH:mm}\n" +
                    $"Delete or change this start time and check the schedule on timeline");
            }
        }

        private IEnumerable<ValidationError> ValidateDate()
        {
            var localDate = Date.ToLocalDateTime().Date;
            // Today is taken in the schedule's time zone and not the machine's, so a date can
            // count as already passed before local midnight.
            var currentDateTime = SystemClock.Instance.GetCurrentInstant().InZone(validationContext.TimeZone);
            var currentDate = currentDateTime.Date;
            if (localDate < currentDate)
            {
                yield return new ValidationError(Resources.TOURNAMENT_START_DATE_HAS_PASSED);
            }
        }

        private IEnumerable<ValidationError> ValidateOnceTime()
        {
            // If the local date and time cannot be placed in the schedule's time zone, the
            // conversion's own error text is the only error.
            if (!GetDateTime().ToLocalDateTime().TryInZoneStrictly(validationContext.TimeZone, out var dateTimeWithZone, out var errorText))
            {
                return new[] { new ValidationError(errorText) };
            }

            var localDate = dateTimeWithZone.ToInstant();

            var registration = Duration.FromMinutes(validationContext.RegistrationTotalMinutes);

            var currentZonedDateTime = SystemClock.Instance.GetCurrentInstant();

            // The start minus the registration period must not lie before now; for example, a
            // start of 18:00 with 30 registration minutes fails once the clock passes 17:30.
            if (localDate - registration < currentZonedDateTime)
            {
                return new List<ValidationError>
                {
                    new ValidationError(string.Format(Resources.TOURNAMENT_START_TIME_HAS_PASSED_OR_IS_LESS, validationContext.RegistrationTotalMinutes))
                };
            }

            // Only a start that passed the zone and lead checks is then checked for duplicates.
            return ValidateOnceDateTimeList();
        }

        private IEnumerable<ValidationError> ValidateOnceDateTimeList()
        {
            var selectedTime = GetDateTime();
            // A count above one means the same date and time appears in more than one row.
            if (validationContext.CountOf(selectedTime.ToLocalDateTime()) > 1)
            {
                yield return new ValidationError("Current date and time already exist");
            }
        }

        /// <summary>
        /// Removes any errors already stored for both fields without running validation again.
        /// </summary>
        public void ClearDateTimeErrors()
        {
            ClearErrors(nameof(Date));
            ClearErrors(nameof(Time));
        }
    }
}
