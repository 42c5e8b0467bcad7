/*
 * Level benefits: bonus settings and a comp points multiplier that can be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsLevelBenefits : TBaseTransportObject
    {
        public TAbstractBonusSetting[] bonusesSettings;
        public double? compPointsMultiplier;
    }
}
