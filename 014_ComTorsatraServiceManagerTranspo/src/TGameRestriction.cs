/*
 * Game restriction with current and pending chips and time limits, chips stats, a name, a pending
 * set-on date and a pending deletion flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameRestriction : TBaseGameRestriction
    {
        public TMoney chipsLimit;
        public TMoney chipsStats;
        public string name;
        public TMoney pendingChipsLimit;
        public bool pendingDeletion;
        public System.DateTime? pendingSetOnDate;
        public long? pendingTimeLimit;
        public long? timeLimit;
    }
}
