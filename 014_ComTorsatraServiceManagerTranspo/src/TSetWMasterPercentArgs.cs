/*
 * Arguments that set webmaster money and percent parameters for the listed ids, with forDefault
 * and forExistWM flags choosing the scope.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetWMasterPercentArgs : TBaseTransportObject
    {
        public bool forDefault;
        public bool forExistWM;
        public TGuid[] ids;
        public TAffiliateMoneyParameter[] moneyParameters;
        public TAffiliatePercentParameter[] percentParameters;
    }
}
