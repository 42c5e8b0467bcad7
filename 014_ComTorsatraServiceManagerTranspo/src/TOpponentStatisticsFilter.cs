/*
 * Filter on TBaseFilter that narrows opponent statistics by a period and by login, nickname or
 * short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentStatisticsFilter : TBaseFilter
    {
        public TGamerLogin login;
        public TGamerNickname nickname;
        public TDateRange period;
        public TGamerShortId shortId;
    }
}
