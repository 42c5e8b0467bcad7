/*
 * List row for a comp points level; unlike TCompPointsLevel it has a plain string name, the
 * multiplier directly, a players count and reward memo texts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsLevelListItem : TIdentifiableTransportObject
    {
        public double? compPointsMultiplier;
        public bool @default;
        public TCompPointsLevelExpirations expirations;
        public bool manual;
        public string name;
        public long playersCount;
        public TCompPointsLevelRequirements requirements;
        public TTextSource[] rewardMemo;
    }
}
