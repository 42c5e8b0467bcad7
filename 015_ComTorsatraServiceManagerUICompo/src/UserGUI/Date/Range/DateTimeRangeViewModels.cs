/*
 * Specialises the base date-time view model for the two ends of a range and links them through a
 * messenger. Whenever the From value changes, FromDateTimeViewModel sends a
 * DateTimeChangedMessage. ToDateTimeViewModel registers for that message in its constructor,
 * stores the date and revalidates itself, reporting an error when From is later than To. In
 * month-year mode From moves to GetStartOfMonth and To to GetEndOfMonth. A date entered into an
 * empty To field first goes through ExtendsToEndDate.
 */
#nullable enable

using System;
using System.Collections.Generic;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
    public class DateTimeChangedMessage
    {
        public DateTimeChangedMessage(DateTime? dateTime) => this.DateTime = dateTime;

        public DateTime? DateTime { get; }
    }

    public class FromDateTimeViewModel : BaseDateTimeViewModel
    {
        private readonly IMessenger messenger;

        public FromDateTimeViewModel(TimeZoneManager timeZoneManager, IMessenger messenger) : base(timeZoneManager) =>
            this.messenger = messenger;

        protected override void OnDateTimeChanged(DateTime? dateTime)
        {
            // Sent on every From change, including a change to null, so the To side can clear a
            // stale comparison.
            this.messenger.Send(new DateTimeChangedMessage(dateTime));
        }

        protected override DateTime ChangeDateTime(DateTime dateTime) => this.IsMonthYear ? dateTime.GetStartOfMonth() : dateTime;

        protected override DateTime GetTodayDateTime()
        {
            var todayDateTime = this.GetLocalNowDate();
            return this.ChangeDateTime(todayDateTime);
        }
    }

    public class ToDateTimeViewModel : BaseDateTimeViewModel
    {
        /// <summary>
        /// Last From value received by message. It is null until one arrives, and then the
        /// comparison in ValidateProperty is false.
        /// </summary>
        private DateTime? fromDateTime;

        public ToDateTimeViewModel(TimeZoneManager timeZoneManager, IMessenger messenger) : base(timeZoneManager) => messenger.Register<DateTimeChangedMessage>(
                recipient: this,
                action: this.OnFromDateTimeChanged);

        private void OnFromDateTimeChanged(DateTimeChangedMessage message)
        {
            this.fromDateTime = message.DateTime;
            // To is revalidated even though its own value did not change, because the rule
            // compares it against From.
            this.Validate(nameof(this.DateTime));
        }

        protected override void OnDateTimeChanged(DateTime? dateTime) => this.Validate(nameof(this.DateTime));

        protected override DateTime ChangeDate(DateTime dateTime)
        {
            if (this.DateTime is null)
            {
                // Only an entry into an empty To field goes through ExtendsToEndDate; later edits
                // use the base behaviour.
                return ExtendsToEndDate(dateTime);
            }

            return base.ChangeDate(dateTime);
        }

        private static DateTime ExtendsToEndDate(DateTime dateTime) => dateTime.ExtentsToDays();

        protected override DateTime ChangeDateTime(DateTime dateTime) => this.IsMonthYear ? dateTime.GetEndOfMonth() : dateTime;

        protected override DateTime GetTodayDateTime()
        {
            var todayDateTime = this.GetLocalNowDate();
            return this.IsMonthYear ? todayDateTime.GetEndOfMonth() : ExtendsToEndDate(todayDateTime);
        }

        protected override IEnumerable<ValidationError>? ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(this.DateTime))
            {
                // A lifted comparison: it is false when either date is null, so an open end never
                // fails, and equal dates pass.
                if (this.fromDateTime > this.DateTime)
                {
                    yield return new ValidationError("'To' date must be greater than or equal 'From' date", false);
                }
            }
        }
    }
}
