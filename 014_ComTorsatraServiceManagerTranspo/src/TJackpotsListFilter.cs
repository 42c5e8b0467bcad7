/*
 * Wallet filter for jackpots by BBJ game types, face names, jackpot, owner and status ids, name
 * and owner name, a reference id, a reporting period and a three-state simulated flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpotsListFilter : TWalletsFilter
    {
        public TGuid[] bbjGameTypes;
        public string[] faceNames;
        public TGuid[] jackpotTypes;
        public string name;
        public string ownerName;
        public TGuid[] ownerTypes;
        public TGuid referenceId;
        public TDateRange reportingPeriod;
        public bool? simulated;
        public TGuid[] statuses;
    }
}
