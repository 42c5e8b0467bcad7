// Stand-in for the DevExpress type DevExpress.XtraEditors.CalendarControl (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A month calendar whose chosen date is <see cref="DateTime"/>; choosing one raises DateTimeCommit.</summary>
    public class CalendarControl : BaseControl
    {
        /// <summary>
        /// The calendar is a WinForms MonthCalendar limited to one day, unlike the DevExpress
        /// CalendarControl, which draws its own.
        /// </summary>
        private readonly MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
        private bool showing;

        public CalendarControl()
        {
            calendar.Dock = DockStyle.Fill;
            calendar.DateChanged += (s, e) =>
            {
                if (!showing) DateTime = calendar.SelectionStart.Date + DateTime.TimeOfDay;
            };
            calendar.DateSelected += (s, e) => DateTimeCommit?.Invoke(this, EventArgs.Empty);
            Controls.Add(calendar);
        }

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        public BorderStyles BorderStyle { get; set; }

        public BorderStyles ButtonsStyle { get; set; }

        public bool ShowTodayButton
        {
            get { return calendar.ShowToday; }
            set { calendar.ShowToday = value; }
        }

        public bool ShowWeekNumbers
        {
            get { return calendar.ShowWeekNumbers; }
            set { calendar.ShowWeekNumbers = value; }
        }

        /// <summary>
        /// This stub only stores BorderStyle, ButtonsStyle and VistaCalendarViewStyle, so they
        /// change nothing shown; in DevExpress they set the calendar's look.
        /// </summary>
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }

        private DateTime dateTime = DateTime.Today;

        public DateTime DateTime
        {
            get { return dateTime; }
            set
            {
                if (dateTime == value) return;
                dateTime = value;
                showing = true;
                try
                {
                    if (value >= calendar.MinDate && value <= calendar.MaxDate) calendar.SetDate(value);
                }
                finally
                {
                    showing = false;
                }
                DateTimeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return DateTime; }
            set
            {
                if (value is DateTime date) DateTime = date;
            }
        }

        public event EventHandler DateTimeChanged;

        public event EventHandler DateTimeCommit;
    }
}
