/*
 * Turns one AvatarUsageStats record into a read-only grid row. It copies the pack name, image
 * bytes and source counts, and turns the avatar type into a display label.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics.View
{
    public class StatsItemViewModel
    {
        public static StatsItemViewModel Create(AvatarUsageStats stats) => new StatsItemViewModel(stats);

        private StatsItemViewModel(AvatarUsageStats stats)
        {
            Pack = stats.PackName;
            // System shows "No avatar" and Custom shows "Custom". Only Standard shows its Id as
            // text, and any other type value throws ArgumentOutOfRangeException.
            AvatarId = stats.Type switch
            {
                AvatarType.System => "No avatar",
                AvatarType.Custom => "Custom",
                AvatarType.Standard => stats.Id.ToString(),
                _ => throw new ArgumentOutOfRangeException(),
            };
            Avatar = stats.Avatar;
            SourceCounts = stats.SourceCounts;
        }

        public string Pack { get; }

        public string AvatarId { get; }

        public byte[] Avatar { get; }

        public AvatarSourceCounts SourceCounts { get; }
    }
}
