/*
 * Immutable usage record for one avatar, keyed by the avatar id passed to Entity. It holds the
 * avatar's type, pack name, raw image bytes and the counts of who set it.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics;

public class AvatarUsageStats : Entity
{
    public AvatarUsageStats(BLBaseGUID id,
                            AvatarType type,
                            string packName,
                            byte[] avatar,
                            AvatarSourceCounts sourceCounts)
        : base(id)
    {
        Type = type;
        PackName = packName;
        Avatar = avatar;
        SourceCounts = sourceCounts;
    }

    public AvatarType Type { get; }
    public string PackName { get; }
    public byte[] Avatar { get; }
    public AvatarSourceCounts SourceCounts { get; }
}
