/*
 * Describes payment methods shown on a cashier page. The base type carries a visibility flag, and
 * the payment-system variant adds an identifier, logo bytes and whether the server has the method
 * enabled.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page
{
    public abstract class PaymentMethod
    {
        public bool IsShown { get; set; }
    }

    public class PaymentSystemPaymentMethod : PaymentMethod
    {
        public PaymentSystemPaymentMethod(BLBaseGUID id, byte[] logo, bool enabledOnServer)
        {
            Id = id;
            Logo = logo;
            EnabledOnServer = enabledOnServer;
        }

        public BLBaseGUID Id { get; }
        public byte[] Logo { get; }
        public bool EnabledOnServer { get; }
    }
}
