/*
 * Holds the editable state behind the date-time range popup: a BLDateTimeRange, plus From and To
 * child view models for the two date fields. SetDateTimeRange loads a range. After that, every
 * change (choosing a rolling period, stepping to the previous or next period, saving or closing)
 * goes through the range object and then Update. Update copies the range's From, To and period
 * back into the fields and recomputes the derived properties. Both child view models get the same
 * messenger so the To field can check itself against From. ValueChanged is raised from the format
 * view model's setter, which Update assigns on each call.
 */
#nullable enable

using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using PeriodType = Com.Torsatra.ServiceManager.BizLogic.DateRange.PeriodType;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
    public class DateTimeRangeViewModel : BaseDateTimeSaveViewModel
    {
        private bool calendarPeriodEnabled;
        private BLDateTimeRange? dateTimeRange;
        private IReadOnlyList<RollingPeriodType>? rollingPeriodTypes;
        /// <summary>
        /// Null whenever both From and To are empty; FormattedDateRange tests it to decide whether
        /// there is anything to show.
        /// </summary>
        private DateTimeRangeFormatViewModel? dateTimeRangeFormatViewModel;
        private PeriodType period;

        public DateTimeRangeViewModel(TimeZoneManager timeZoneManager, IMessenger messenger)
        {
            this.FromViewModel = new FromDateTimeViewModel(timeZoneManager, messenger);
            this.ToViewModel = new ToDateTimeViewModel(timeZoneManager, messenger);

            // The popup control binds PrevPeriodCommand and NextPeriodCommand to its arrow
            // buttons.
            this.SetRollingPeriodCommand = new DelegateCommand<RollingPeriodType>(this.OnSetRollingPeriod);
            this.PrevPeriodCommand = new DelegateCommand(this.OnPrevPeriod);
            this.NextPeriodCommand = new DelegateCommand(this.OnNextPeriod);
        }

        public DateTimeRangeFormatViewModel? DateTimeRangeFormatViewModel
        {
            get => this.dateTimeRangeFormatViewModel;
            private set
            {
                if (this.SetPropertyValue(ref this.dateTimeRangeFormatViewModel, value))
                {
                    // Raised with the current range when SetPropertyValue reports a change; the !
                    // assumes a range was loaded first.
                    this.ValueChanged?.Invoke(this.dateTimeRange!);
                }
            }
        }

        public BaseDateTimeViewModel FromViewModel { get; }

        public BaseDateTimeViewModel ToViewModel { get; }

        public System.Windows.Input.ICommand SetRollingPeriodCommand { get; }

        public System.Windows.Input.ICommand PrevPeriodCommand { get; }

        public System.Windows.Input.ICommand NextPeriodCommand { get; }

        public bool CalendarPeriodEnabled
        {
            get => this.calendarPeriodEnabled;
            // Set only in Update: true for a calendar period, or a rolling period with a rolling
            // type set.
            private set => this.SetPropertyValue(ref this.calendarPeriodEnabled, value);
        }

        public BLDateTimeRange? DateTimeRange
        {
            get => this.dateTimeRange;
            private set => this.SetPropertyValue(ref this.dateTimeRange, value);
        }

        public IReadOnlyList<RollingPeriodType>? RollingPeriodTypes
        {
            get => this.rollingPeriodTypes;
            set => this.SetPropertyValue(ref this.rollingPeriodTypes, value);
        }

        /// <summary>
        /// The range as the WinForms date field shows it, without that field's colour and size
        /// markup; null while both ends are empty.
        /// </summary>
        public string? FormattedDateRange => this.DateTimeRangeFormatViewModel is null ? null : Regex.Replace(this.dateTimeRange!.Period switch
        {
            PeriodType.Calendar => DateTimeFormatter.FormatCalendarPeriod(this.dateTimeRange, this.IsMonthYear),
            PeriodType.Rolling => DateTimeFormatter.FormatRollingPeriod(this.dateTimeRange, this.IsMonthYear),
            _ => DateTimeFormatter.FormatCustomPeriod(this.dateTimeRange, this.IsMonthYear, this.TimeMask),
        }, "<[^>]*>", string.Empty);

        /// <summary>
        /// The kind of period the popup edits: the range's own until the user picks another.
        /// Custom shows the To date; a calendar or rolling period shows the period sections instead.
        /// </summary>
        public PeriodType Period
        {
            get => this.period;
            set
            {
                // IsToDateVisible depends on Period, so its change is announced here as well.
                this.SetPropertyValue(ref this.period, value);
                this.OnPropertyChanged(nameof(this.IsToDateVisible));
            }
        }

        /// <summary>
        /// Holds every PeriodType value, in ascending order of the underlying enum value.
        /// </summary>
        public IReadOnlyList<PeriodType> PeriodTypes { get; } = (PeriodType[])Enum.GetValues(typeof(PeriodType));

        public bool IsToDateVisible => this.Period == PeriodType.Custom;

        public string FromHeaderLabel => "From";

        public string ToHeaderLabel => "To";

        /// <summary>
        /// The range's rolling period; choosing one does what a period button does.
        /// </summary>
        public RollingPeriodType? RollingPeriod
        {
            // Read straight from the range, so Update raises its change notice by hand.
            get => this.dateTimeRange?.RollingPeriod;
            set
            {
                // Null and the current value are ignored, so setting the same value again does not
                // reapply the period and save.
                if (value.HasValue && value != this.RollingPeriod)
                {
                    this.OnSetRollingPeriod(value.Value);
                }
            }
        }

        private DateTime? From
        {
            // Private proxies to the child view models' DateTime, used to copy values between the
            // fields and the range.
            get => this.FromViewModel.DateTime;
            set => this.FromViewModel.DateTime = value;
        }

        private DateTime? To
        {
            get => this.ToViewModel.DateTime;
            set => this.ToViewModel.DateTime = value;
        }

        public override void SetMask(string mask)
        {
            base.SetMask(mask);

            // Both ends receive the same mask and flags, so the two fields show dates in the same
            // way.
            var isDateWithTime = this.IsDateWithTime;
            this.FromViewModel.SetMask(mask, this.IsMonthYear, isDateWithTime);
            this.ToViewModel.SetMask(mask, this.IsMonthYear, isDateWithTime);
        }

        public void SetRequired(bool required)
        {
            // Only the From field becomes required; To can still be left empty.
            this.FromViewModel.SetRequired(required);
        }

        public void SetDateTimeRange(BLDateTimeRange dateTimeRange)
        {
            // The period is recalculated before the range is stored, so Update copies an
            // up-to-date Period.
            dateTimeRange.RecalculatePeriod();
            this.DateTimeRange = dateTimeRange;
            this.Update();
        }

        private void Update()
        {
            // The range object is changed in place by the commands, so DateTimeRange and
            // RollingPeriod notices are raised by hand below instead of through setters.
            this.From = this.dateTimeRange!.From;
            this.To = this.dateTimeRange.To;
            this.OnPropertyChanged(nameof(this.DateTimeRange));
            this.OnPropertyChanged(nameof(this.RollingPeriod));
            this.Period = this.dateTimeRange.Period;
            // For example, a Rolling range with no RollingPeriod gives false, which hides the
            // popup control's arrow buttons.
            this.CalendarPeriodEnabled = this.dateTimeRange.Period == PeriodType.Calendar ||
                                        (this.dateTimeRange.Period == PeriodType.Rolling && this.dateTimeRange.RollingPeriod != null);
            // While either end has a value, a new format object is built on each call, and
            // assigning it is what raises ValueChanged.
            this.DateTimeRangeFormatViewModel = this.From is null && this.To is null ? null : new DateTimeRangeFormatViewModel(this.dateTimeRange, this.TimeMask, this.IsMonthYear);
            this.OnPropertyChanged(nameof(this.FormattedDateRange));
        }

        private void OnSetRollingPeriod(RollingPeriodType rollingPeriod)
        {
            this.dateTimeRange!.SetRollingPeriod(rollingPeriod);
            this.Update();
            // Unlike stepping with prev/next, picking a rolling period also calls OnSaved at once.
            this.OnSaved();
        }

        private void OnPrevPeriod()
        {
            // The range steps itself; no OnSaved call follows here.
            this.dateTimeRange!.PrevPeriod();
            this.Update();
        }

        private void OnNextPeriod()
        {
            this.dateTimeRange!.NextPeriod();
            this.Update();
        }

        protected override void Save()
        {
            // Writes the edited field values into the range, then reloads everything from it.
            this.dateTimeRange!.SetRange(this.From, this.To);
            this.Update();
        }

        protected override void Close()
        {
            // Drops unsaved field edits by reloading them from the unchanged range.
            this.Update();
        }

        /// <summary>
        /// Subscribers receive the range object itself, which the commands above go on changing in
        /// place.
        /// </summary>
        public event Action<BLDateTimeRange>? ValueChanged;
    }
}
