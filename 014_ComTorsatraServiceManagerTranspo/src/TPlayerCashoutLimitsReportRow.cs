/*
 * Cashout limits report row that adds a login, a player GUID and a personal-limits flag.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerCashoutLimitsReportRow : TCashoutLimits
    {
        public string login;
        public bool personalLimits;
        public TGuid? playerGuid;
    }
}
