/*
 * Payment method type for the last-used option; it adds no members.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage
{
    public class LastUsetPaymentMethod : PaymentMethod
    {
    }
}
