/*
 * Detail lookup by period plus a result id given both as a TGuid and as a string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentOpponentStatisticsDetailsFilter: TBaseFilter
    {
        public TDateRange period;
        public TGuid resultId;
        public string resultQueryId;
    }
}
