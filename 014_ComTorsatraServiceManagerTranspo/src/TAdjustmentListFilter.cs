 
/*
 * Operation-list filter adding an amount range, face names, initiators and a user login mask.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdjustmentListFilter : TOperationListFilter
    {
        public TDecimalRange amount;
        public string[] faces;
        public TInitiatorFilter[] initiators;
        public string userLoginMask;
    }
}
