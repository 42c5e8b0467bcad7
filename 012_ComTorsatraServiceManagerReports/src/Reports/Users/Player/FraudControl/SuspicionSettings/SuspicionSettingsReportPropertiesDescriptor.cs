/*
 * Controls how the two BLSuspicionSettings fields appear in the report list. Configure binds
 * CheckUserInBlackList and MaxRatio to static formatters, and their output is rendered as HTML.
 * Each formatter builds a line that starts with the shared prefix and ends in a bold status.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.SuspicionSettings;

/// <summary>
///     Дескриптор свойств объекта (DataObject) BLSuspicionSettings
///     отображаемых в списке отчетов.
/// </summary>
internal class SuspicionSettingsReportPropertiesDescriptor
    : ReportObjectPropertiesDescriptor<BLSuspicionSettings>
{
    private const string MARK_IF = "Mark as suspicious if ";

    public override void Configure()
    {
        WithProperty(suspicionSettings => suspicionSettings.CheckUserInBlackList)
            .HasValueFormatter(FormatCheckUserInBlackList)
            .AsHtml();

        WithProperty(suspicionSettings => suspicionSettings.MaxRatio)
            .HasValueFormatter(FormatMaxRatio)
            .AsHtml();
    }

    private static string FormatCheckUserInBlackList(bool checkUserInBlackList)
    {
        // The gray hint line is always added, whether the check is enabled or disabled.
        return MARK_IF
                + @"player is in Black List: "
                + $"<b>{(checkUserInBlackList ? "Enable" : "Disable")}</b>" + "<br>"
                + $"<color=gray>{"   Player will be marked as suspicious if his personal information is in black list"}</color>"
            ;
    }

    private static string FormatMaxRatio(decimal maxRatio)
    {
        // A zero ratio shows as Disabled with no hint line, while 5 gives "...more than <b>5</b>"
        // followed by the gray lifetime note.
        return maxRatio == 0
            ? MARK_IF
                + @"big value of 'payouts/bets': "
                + $"<b>{"Disabled"}</b>"
            :  MARK_IF
                + @"'payouts/bets' more than "
                + $"<b>{maxRatio}</b>" + "<br>"
                + $"<color=gray>{"   Value 'payouts/bets' is calculated for all lifetime of player"}</color>";
    }
}
