/*
 * Edit builds an EditPaymentSystemSettingsActionLogic from the given payment system id and the
 * server passed at construction, then calls it.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    public class PaymentSystemSettingsService
    {
        private readonly IServer server;
        
        public PaymentSystemSettingsService(IServer server)
        {
            this.server = server;
        }
    
        public void Edit(BLBaseGUID paymentSystemId) => 
            new EditPaymentSystemSettingsActionLogic(paymentSystemId, server)
                .Call();
    }
}
