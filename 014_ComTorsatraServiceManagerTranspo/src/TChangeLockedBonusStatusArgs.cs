/*
 * Arguments that move several bonuses, given by id, to one status with a release amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChangeLockedBonusStatusArgs : TBaseTransportObject
    {
        public TGuid[] bonusesGuids;
        public TDecimal releaseAmount;
        public TGuid status;
    }
}
