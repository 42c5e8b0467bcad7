/*
 * Works like the plain first-start-date rule, but the lower bound is shifted by the current offset
 * from TimeZoneManager. Disabled controls pass. When extendsToEndDate is set, the entered date is
 * truncated to its day and run through DateUtils.ExtendsToEndDate before it is compared.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    internal class FirstStartDateWithOffsetValidationRule : ValidationRule
    {
        private readonly IFirstStartDateContainer container;
        private readonly bool extendsToEndDate;

        public FirstStartDateWithOffsetValidationRule(IFirstStartDateContainer container, bool extendsToEndDate)
        {
            this.container = container;
            this.extendsToEndDate = extendsToEndDate;
            ErrorText = Resources.NO_NEW_TOURNAMENTS_WITH_END_DATE;
        }

        public override bool Validate(Control control, object value)
        {
            if (!control.Enabled)
            {
                return true;
            }
            // The cast assumes the value is a DateTime; any other type throws
            // InvalidCastException.
            DateTime dateTime = (DateTime)value;
            if (extendsToEndDate)
            {
                dateTime = DateUtils.ExtendsToEndDate(dateTime.TruncateToDays());
            }
            // With an offset of +3 hours and FirstStartDate at 10:00, any value from 13:00 on the
            // same day passes.
            return dateTime >= container.FirstStartDate.AddHours(TimeZoneManager.Instance.Offset.TotalHours);
        }
    }
}
