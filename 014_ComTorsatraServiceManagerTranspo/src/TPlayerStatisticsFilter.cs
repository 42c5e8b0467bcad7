/*
 * Narrows a period report by wallet, network names, player login and short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerStatisticsFilter : TRepPeriodFilter
    {
        public string[] networkNames;
        public TPlayerLogin login;
        public TGuid wallet;
        public TPlayerShortId shortId;
    }
}
