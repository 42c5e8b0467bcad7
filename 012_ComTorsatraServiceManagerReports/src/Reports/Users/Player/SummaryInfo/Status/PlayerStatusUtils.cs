/*
 * Maps a player status and a trust flag to one of eight resource images. Each status case has a
 * plain and a trusted variant, and Deleted and Pending share the inactive pair.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;

internal static class PlayerStatusUtils
{
    public static Image GetStatusImage(PlayerStatus status, bool trusted)
    {
        switch (status)
        {
            case PlayerStatus.Active:
                return trusted ? Resources.player_active_trusted : Resources.player_active;
            case PlayerStatus.Locked:
                return trusted ? Resources.player_locked_trusted : Resources.player_locked;
            case PlayerStatus.Restricted:
                return trusted ? Resources.player_restricted_trusted : Resources.player_restricted;
            case PlayerStatus.Deleted:
            case PlayerStatus.Pending:
                return trusted ? Resources.player_inactive_trusted : Resources.player_inactive;
        }

        // Any status not named in the switch falls through to null, so callers such as the icon
        // formatter can receive no image.
        return null;
    }
}
