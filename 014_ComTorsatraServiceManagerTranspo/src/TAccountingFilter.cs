/*
 * Period filter with faces, a wallet and a byMoneyType flag that defaults to false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccountingFilter : TRepPeriodFilter
    {
        public bool byMoneyType;
        public string[] faces;
        public TGuid wallet;
    }
}
