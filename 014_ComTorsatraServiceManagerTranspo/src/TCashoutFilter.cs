/*
 * Operation-list filter for cashouts by cashout ids, initiators and status ids; TAccCashoutFilter
 * extends it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCashoutFilter : TOperationListFilter
    {
        public TGuid[] cashoutIds;
        public TInitiatorFilter[] initiators;
        public TGuid[] status;
    }
}
