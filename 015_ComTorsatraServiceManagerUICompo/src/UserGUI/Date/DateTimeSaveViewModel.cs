using System;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// DateTime is the committed value; DateTimeViewModel holds the popup edit until Apply copies
    /// it in. ValueChanged is raised when the committed value changes.
    /// </summary>
    public class DateTimeSaveViewModel : BaseDateTimeSaveViewModel
    {
        private DateTime? dateTime;

        public DateTimeSaveViewModel(TimeZoneManager timeZoneManager)
        {
            DateTimeViewModel = new DateTimeViewModel(timeZoneManager);
        }

        public event Action<DateTime?> ValueChanged;

        public BaseDateTimeViewModel DateTimeViewModel { get; }

        public DateTime? DateTime
        {
            get => dateTime;
            private set
            {
                if (SetPropertyValue(ref dateTime, value, nameof(DateTime)))
                {
                    ValueChanged?.Invoke(value);
                }
            }
        }

        public override void SetMask(string mask)
        {
            base.SetMask(mask);
            DateTimeViewModel.SetMask(mask, IsMonthYear, IsDateWithTime);
        }

        public void SetDateTime(DateTime? value)
        {
            DateTime = value;
            DateTimeViewModel.DateTime = value;
        }

        protected override void Save()
        {
            DateTime = DateTimeViewModel.DateTime;
        }

        protected override void Close()
        {
            // The committed value is reloaded, so popup edits that were not applied are dropped.
            DateTimeViewModel.DateTime = DateTime;
        }
    }
}
