/*
 * Immutable counts of how often an avatar was set by players, by the system and by administrators.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics;

public class AvatarSourceCounts
{
    public AvatarSourceCounts(int player,
                              int system,
                              int admin)
    {
        Player = player;
        System = system;
        Admin = admin;
    }

    public int Player { get; }
    public int System { get; }
    public int Admin { get; }
}
