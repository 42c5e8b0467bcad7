/*
 * Monthly spend filter by an int year, a month id, login, short id and an actualSpendFrom amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMonthlySpendFilter : TBaseFilter
    {
        public TDecimal actualSpendFrom;
        public TPlayerLogin login;
        public TGuid month;
        public TPlayerShortId shortId;
        public int year;
    }
}
