/*
 * Selects users by email, account mask, alias value and a registration date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUserFilter : TBaseFilter
    {
        public string email;
        public TDateRange registrationDate;
        public string accountMask;
        public TAliasFilterValue aliasFilterValue;
    }
}
