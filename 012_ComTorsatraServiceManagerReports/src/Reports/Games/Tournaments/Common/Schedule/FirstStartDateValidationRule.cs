/*
 * A DevExpress validation rule that accepts a date only if it is not earlier than the container's
 * FirstStartDate. Disabled controls always pass. When extendsToEndDate is set, the date is
 * truncated to its day and passed through DateUtils.ExtendsToEndDate before it is compared.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    internal class FirstStartDateValidationRule : ValidationRule
    {
        private readonly IFirstStartDateContainer container;
        private readonly bool extendsToEndDate;

        public FirstStartDateValidationRule(IFirstStartDateContainer container, bool extendsToEndDate)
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

            // The cast assumes the editor value is a DateTime; any other type throws
            // InvalidCastException.
            DateTime dateTime = (DateTime)value;
            if (extendsToEndDate)
            {
                dateTime = DateUtils.ExtendsToEndDate(dateTime.TruncateToDays());
            }
            // FirstStartDate is read at validation time, so later changes to the container are
            // taken into account.
            return dateTime >= container.FirstStartDate;
        }
    }
}
