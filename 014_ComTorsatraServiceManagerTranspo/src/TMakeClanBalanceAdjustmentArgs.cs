/*
 * Arguments to adjust a clan's balance by a TDecimal amount, with a comment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMakeClanBalanceAdjustmentArgs : TBaseFilter
    {
        public TDecimal amount;
        public TGuid clanGuid;
        public string comment;
    }
}
