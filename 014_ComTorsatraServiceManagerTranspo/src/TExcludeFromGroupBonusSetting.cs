/*
 * Extends TAbstractBonusSetting with one player group name object, matching the reward variant.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExcludeFromGroupBonusSetting : TAbstractBonusSetting
    {
        public TPlayerGroupName group;
    }
}
