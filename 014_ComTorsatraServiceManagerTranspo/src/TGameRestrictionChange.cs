/*
 * Requested change to a game restriction: chips and time limits, exclusion days or permanent
 * exclusion, a delete flag, and the same type, period and reference ids as TBaseGameRestriction.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameRestrictionChange : TBaseTransportObject
    {
        public TDecimal chipsLimit;
        public bool delete;
        public int? exclusionDays;
        public string name;
        public TGuid periodType;
        public bool permanentExclusion;
        public TGuid referenceId;
        public long? timeLimit;
        public TGuid type;
    }
}
