/*
 * Operation-list filter for credit-backs by cashout ids, initiators, status ids and a user login
 * mask.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCreditBackFilter : TOperationListFilter
    {
        public TGuid[] cashoutIds;
        public TInitiatorFilter[] initiators;
        public TGuid[] status;
        public string userLoginMask;
    }
}
