/*
 * Tells the report how to show a PlayerStatusInfo value. The constructor registers four static
 * formatters with the ReportPropertyDescriptor base, and each reads the same status object. They
 * build the text, a two-line description, a colour and an icon, and the icon is taken from
 * PlayerStatusUtils.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;

internal class PlayerStatusInfoPropertyDescriptor : ReportPropertyDescriptor<PlayerStatusInfo>
{
    public PlayerStatusInfoPropertyDescriptor()
    {
        HasValueFormatter<string>(Format);
        HasValueDescriptionFormatter(FormatDescription);
        HasColorFormatter(FormatColor);
        HasIconFormatter(FormatIcon);
    }

    private static string Format(PlayerStatusInfo playerStatus)
    {
        // && binds tighter than ||. So the plain StatusName is used for any status other than
        // Locked or Restricted, and for those two when ReactivationDate is null.
        if (playerStatus.Status != PlayerStatus.Locked && playerStatus.Status != PlayerStatus.Restricted
                                                       || playerStatus.ReactivationDate == null)
        {
            return playerStatus.StatusName;
        }

        // Example: a Locked player with a reactivation date shows StatusName, then " until ", then
        // that date passed through GetLocalDateTime and written as dd.MM.yyyy HH:mm.
        return $"{playerStatus.StatusName} until {GetLocalDateTime(playerStatus.ReactivationDate.Value):dd.MM.yyyy HH:mm}";
    }

    private static string FormatDescription(PlayerStatusInfo playerStatus)
    {
        string trustedText = playerStatus.Trusted ? "Player is Trusted" : "Player is not Trusted";

        // Reuses Format, so the first line always matches the cell text; the trust line follows
        // after a CRLF.
        return Format(playerStatus) + "\r\n" + trustedText;
    }

    private static Color? FormatColor(PlayerStatusInfo playerStatus)
    {
        PlayerStatus status = playerStatus.Status;

        // Checked before the switch, so a status that UserHelper counts as disabled is gray even
        // if it is Locked or Restricted.
        if (!UserHelper.IsPlayerEnabled(status))
        {
            return UserColors.GrayColor;
        }

        switch (status)
        {
            case PlayerStatus.Locked:
                return UserColors.RedColor;
            case PlayerStatus.Restricted:
                return UserColors.OrangeColor;
        }

        // Enabled statuses other than Locked and Restricted get null, so this formatter sets no
        // colour for them.
        return null;
    }

    private static Image FormatIcon(PlayerStatusInfo playerStatus)
    {
        return PlayerStatusUtils.GetStatusImage(playerStatus.Status, playerStatus.Trusted);
    }
}
