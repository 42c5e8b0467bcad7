/*
 * Base view model for a date-time editing popup, with Apply and Close commands. SetMask chooses
 * between month-year mode and date mode; in date mode it pulls the time portion out of the mask
 * with the DevExpress mask parser. Apply runs validation, then the derived Save, then raises
 * Saved. Close runs the derived Close, then raises Closed. DateTimePopupBehaviour listens to these
 * two events to close or cancel the popup editor.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Data.Mask.Internal;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    public abstract class BaseDateTimeSaveViewModel : BaseValidateViewModel
    {
        public event Action Saved;
        public event Action Closed;

        private bool isMonthYear;

        protected BaseDateTimeSaveViewModel() : base()
        {
            ApplyCommand = new DelegateCommand(OnApply);
            CloseCommand = new DelegateCommand(OnClose);
        }

        public string TimeMask { get; private set; }
        public ICommand ApplyCommand { get; }
        public ICommand CloseCommand { get; }

        /// <summary>
        /// True only when SetMask found a time part in a non-month-year mask; month-year mode
        /// always clears TimeMask.
        /// </summary>
        protected bool IsDateWithTime => !string.IsNullOrEmpty(TimeMask);
        
        protected abstract void Save();
        protected abstract void Close();

        public bool IsMonthYear
        {
            get => isMonthYear;
            private set => SetPropertyValue(ref isMonthYear, value, nameof(IsMonthYear));
        }

        public virtual void SetMask(string mask)
        {
            // Only this exact string turns on month-year mode. Any other mask, even an equivalent
            // one, goes through the parser below.
            if (mask == "MMMM yyyy")
            {
                IsMonthYear = true;
                TimeMask = null;
            }
            else
            {
                IsMonthYear = false;

                DateTimeMaskFormatInfo dateTimeMask =
                    new DateTimeMaskFormatInfo(DateTimeMaskValueKind.DateTime, mask,
                        CultureInfo.CurrentCulture.DateTimeFormat);

                // For a date-only mask this is expected to yield an empty or null part, which
                // makes IsDateWithTime false.
                TimeMask = dateTimeMask.ExtractTimePart();
            }
        }

        private void OnApply()
        {
            // When validation fails, nothing is saved and Saved is not raised, so the popup stays
            // open.
            if (!Validate())
            {
                return;
            }
            Save();
            OnSaved();
        }

        protected void OnSaved()
        {
            Saved?.Invoke();
        }

        private void OnClose()
        {
            Close();
            Closed?.Invoke();
        }
    }
}
