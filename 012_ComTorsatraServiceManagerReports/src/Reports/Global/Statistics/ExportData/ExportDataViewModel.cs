/*
 * Backs the export dialog. Load copies the report name and display format from the service and
 * presets FromDate and ToDate from the collected range, using the current time for any missing
 * end. Validation requires ToDate to be no earlier than FromDate, and changing FromDate
 * revalidates ToDate. ChangeToDateCommand runs ToDate through ExtentsToDays when the editor
 * reports the value as accepted. Save passes the chosen range to the service's ExportStatistics.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.ExportData
{
    internal class ExportDataViewModel : SaveViewModel, ILoadViewModel
    {
        private readonly ExportDataService service;
        private DateTime fromDate;
        private DateTime toDate;
        private string fromDateString;
        private string toDateString;
        private string statisticsName;
        private string dateTimeFormat;

        public ExportDataViewModel(ExportDataService service)
        {
            this.service = service;
            ChangeToDateCommand = new DelegateCommand<bool>(OnChangeToDate);
        }

        public ICommand ChangeToDateCommand { get; }

        public DateTime FromDate
        {
            get => fromDate;
            set
            {
                // Revalidates ToDate only when SetPropertyValue returns true, because ToDate's
                // error depends on FromDate.
                if(SetPropertyValue(ref fromDate, value))
                {
                    Validate(nameof(ToDate));
                }
            }
        }

        public DateTime ToDate
        {
            get => toDate;
            set => SetPropertyValue(ref toDate, value);
        }

        public string StatisticsName
        {
            get => statisticsName;
            private set => SetPropertyValue(ref statisticsName, value);
        }

        public string FromDateString
        {
            get => fromDateString;
            private set => SetPropertyValue(ref fromDateString, value);
        }

        public string ToDateString
        {
            get => toDateString;
            private set => SetPropertyValue(ref toDateString, value);
        }

        public string DateTimeFormat
        {
            get => dateTimeFormat;
            private set => SetPropertyValue(ref dateTimeFormat, value);
        }

        private void OnChangeToDate(bool valueAccepted)
        {
            if(valueAccepted)
            {
                // Adjusted only when the editor reports the entered value as accepted.
                ToDate = ToDate.ExtentsToDays();
            }
        }
        public void Load()
        {
            StatisticsName = service.StatisticsName;
            DateTimeFormat = service.DateTimeFormat;
            // The ?. yields null when CollectedDate itself is null, so a report with no range
            // falls back to the current time here as well.
            var fromDate = service.CollectedDate?.From;
            if(fromDate != null)
            {
                // Display strings are set only when that end of the range exists; otherwise they
                // stay null.
                FromDateString = fromDate.Value.ToString(DateTimeFormat);
                FromDate = fromDate.Value;
            }
            else
            {
                FromDate = System.DateTime.Now;
            }

            var toDate = service.CollectedDate?.To;
            if(toDate != null)
            {
                ToDateString = toDate.Value.ToString(DateTimeFormat);
                ToDate = toDate.Value;
            }
            else
            {
                ToDate = System.DateTime.Now;
            }
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // An equal From and To passes. A ToDate one day before FromDate yields this error.
            if(propertyName == nameof(ToDate) && ToDate < FromDate)
            {
                yield return new ValidationError("To date must be greater than or equal From date", false);
            }
        }

        protected override void Save()
        {
            // Uses the backing fields, which hold the same values as FromDate and ToDate.
            service.ExportStatistics(fromDate, toDate);
        }
    }
}
