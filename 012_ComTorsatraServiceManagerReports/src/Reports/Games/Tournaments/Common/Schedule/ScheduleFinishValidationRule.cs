/*
 * Requires a finish date to be greater than the value of another control, using the base compare
 * rule with the Greater operator. Disabled controls always pass. Values that are not DateTime,
 * such as null, go to the base rule unchanged. DateTime values are truncated and extended through
 * DateUtils first when extendsToEndDate is set.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    internal class ScheduleFinishValidationRule : CompareAgainstControlValidationRule
    {
        private readonly bool extendsToEndDate;

        public ScheduleFinishValidationRule(Control control, bool extendsToEndDate)
        {
            // The control the validated value is compared against, normally the start-date editor.
            Control = control;
            this.extendsToEndDate = extendsToEndDate;
            CompareControlOperator = CompareControlOperator.Greater;
            ErrorText = Resources.MUST_BE_GREATER_THAN_START_DATE;
        }

        public override bool Validate(Control control, object value)
        {
            if (!control.Enabled)
            {
                return true;
            }

            if (!(value is DateTime))
            {
                // Lets the base rule handle empty or non-date values under its own rules.
                return base.Validate(control, value);
            }

            DateTime dateTime = (DateTime)value;
            if (extendsToEndDate)
            {
                dateTime = DateUtils.ExtendsToEndDate(dateTime.TruncateToDays());
            }
            return base.Validate(control, dateTime);
        }
    }
}
