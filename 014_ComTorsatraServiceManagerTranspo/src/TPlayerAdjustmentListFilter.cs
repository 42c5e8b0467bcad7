 
/*
 * Operation-list filter for player adjustments by amount range, faces, initiators, login and short
 * id; TBalanceAdjustmentFilter extends it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerAdjustmentListFilter : TOperationListFilter
    {
        public TDecimalRange amount;
        public string[] faces;
        public TInitiatorFilter[] initiators;
        public TPlayerLogin login;
        public TPlayerShortId shortId;
    }
}
