/*
 * Base view model for a single nullable date-time value edited in a view. Commands set today's
 * value, clear the value, fill in today on Enter when the value is empty, re-normalize the value,
 * or swap in a new date. Derived classes decide what "today" is and how a value is normalized.
 * Every command writes through the DateTime property, and that property calls the
 * OnDateTimeChanged(DateTime?) hook only when the stored value actually changes. Mask, month-year
 * mode and the time flag come from outside through SetMask.
 */
using System;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    public abstract class BaseDateTimeViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// Source of the current local time for GetLocalNow; it is supplied by the creator.
        /// </summary>
        private readonly TimeZoneManager timeZoneManager;

        private DateTime? dateTime;
        private bool required;
        private bool isMonthYear;
        private string mask;


        protected BaseDateTimeViewModel(TimeZoneManager timeZoneManager)
        {
            this.timeZoneManager = timeZoneManager;

            TodayCommand = new DelegateCommand(OnToday);
            ClearCommand = new DelegateCommand(OnClear);
            EnterCommand = new DelegateCommand(OnEnter);
            DateTimeChangedCommand = new DelegateCommand(OnDateTimeChanged);
            ChangeDateCommand = new DelegateCommand<DateTime>(OnChangeDate);
        }

        public ICommand TodayCommand { get; }
        public ICommand ClearCommand { get; }
        public ICommand EnterCommand { get; }
        public ICommand DateTimeChangedCommand { get; }
        public ICommand ChangeDateCommand { get; }

        public DateTime? DateTime
        {
            get => dateTime;
            set
            {
                // The hook below runs only when SetPropertyValue reports a change, so assigning
                // the same value again does not notify derived classes.
                if (SetPropertyValue(ref dateTime, value, nameof(DateTime)))
                {
                    OnDateTimeChanged(value);
                }
            }
        }

        /// <summary>
        /// Overridable change hook. It is distinct from the parameterless private handler of the
        /// same name that is bound to DateTimeChangedCommand.
        /// </summary>
        protected virtual void OnDateTimeChanged(DateTime? dateTime)
        {
        }

        public bool IsMonthYear
        {
            get => isMonthYear;
            private set => SetPropertyValue(ref isMonthYear, value, nameof(IsMonthYear));
        }

        public string Mask
        {
            get => mask;
            private set => SetPropertyValue(ref mask, value, nameof(Mask));
        }

        public bool Required
        {
            get => required;
            private set => SetPropertyValue(ref required, value, nameof(Required));
        }

        public void SetRequired(bool required)
        {
            Required = required;
        }

        protected bool IsDateWithTime { get; private set; }

        protected abstract DateTime ChangeDateTime(DateTime dateTime);

        protected abstract DateTime GetTodayDateTime();

        /// <summary>
        /// The three values are stored as given and nothing derives one from another, so the caller
        /// must pass a consistent set.
        /// </summary>
        public void SetMask(string mask, bool isMontYear, bool isDateWithTime)
        {
            Mask = mask;
            IsMonthYear = isMontYear;
            IsDateWithTime = isDateWithTime;
        }

        private void OnToday()
        {
            DateTime = GetTodayDateTime();
        }

        private void OnClear()
        {
            DateTime = null;
        }

        /// <summary>
        /// Derived classes use these two to build today's value; GetLocalNowDate drops the time,
        /// giving local midnight.
        /// </summary>
        protected DateTime GetLocalNow()
        {
            return timeZoneManager.GetLocalNow();
        }

        protected DateTime GetLocalNowDate()
        {
            return GetLocalNow().Date;
        }

        /// <summary>
        /// Enter only fills in a value when none is present; an existing value is kept as it is.
        /// </summary>
        private void OnEnter()
        {
            if (DateTime.HasValue)
            {
                return;
            }

            TodayCommand.Execute(null);
        }

        /// <summary>
        /// Sends the current value through the derived ChangeDateTime and writes the result back. A
        /// null value is left untouched.
        /// </summary>
        private void OnDateTimeChanged()
        {
            if (!DateTime.HasValue)
            {
                return;
            }

            DateTime = ChangeDateTime(DateTime.Value);
        }

        private void OnChangeDate(DateTime dateTime)
        {
            DateTime = ChangeDate(dateTime);
        }

        /// <summary>
        /// Keeps the current time of day when a new day is picked. For example, a value at 14:30
        /// plus a picked day of the 10th gives the 10th at 14:30. With no current value, the picked
        /// value is used whole.
        /// </summary>
        protected virtual DateTime ChangeDate(DateTime dateTime)
        {
            if (!DateTime.HasValue)
            {
                return dateTime;
            }

            return dateTime.Date + DateTime.Value.TimeOfDay;
        }
    }
}
