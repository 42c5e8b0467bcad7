/*
 * Date-only variant: the time is dropped, and the year is shown only outside the current year.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class DateFormatProvider : DateTimeFormatProvider
    {
        protected override string GetDateFormat(DateTime dateTime, DateTime now) =>
            dateTime.Year == now.Year ? "dd MMM" : "dd MMM yyyy";
    }
}
