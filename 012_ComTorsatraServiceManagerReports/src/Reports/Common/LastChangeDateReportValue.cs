/*
 * Carries a change timestamp with the login of whoever made the change, and optionally a type. It
 * is formatted as local time followed by "by" and the login.
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common;

internal class LastChangeDateReportValue(DateTime lastChange, string initiatorLogin) : ReportValue<DateTime>(lastChange)
{
    public string InitiatorLogin { get; } = initiatorLogin;
}

internal class InitiatorTypeLastChangeReportDateValue(DateTime lastChange, string initiatorLogin, string type)
    : LastChangeDateReportValue(lastChange, initiatorLogin)
{
    public string Type { get; } = type;
}

internal class LastChangeDateReportValuePropertyDescriptor : ReportPropertyDescriptor<LastChangeDateReportValue>
{
    public LastChangeDateReportValuePropertyDescriptor()
    {
        HasValueFormatter(Format);
    }

    /// <summary>
    /// Converts the stored value to local time and writes it with the general "G" pattern. The " by
    /// login" suffix is added only when the login is not empty, so login "op1" gives the time text
    /// followed by " by op1".
    /// </summary>
    private static string Format(LastChangeDateReportValue lastChangeDateReportValue)
    {
        var initiatorLogin = lastChangeDateReportValue.InitiatorLogin;
        var lastChange = GetLocalDateTime(lastChangeDateReportValue.Value);
        var stringBuilder = new StringBuilder();

        stringBuilder.Append(lastChange.ToString("G"));
        if (!string.IsNullOrEmpty(initiatorLogin))
        {
            stringBuilder.Append(" by ");
            stringBuilder.Append(initiatorLogin);
        }

        return stringBuilder.ToString();
    }
}
