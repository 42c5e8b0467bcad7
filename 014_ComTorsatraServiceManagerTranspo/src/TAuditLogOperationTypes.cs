/*
 * Holds codes for the exchange-rate and SMS-provider settings update audit operations.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAuditLogOperationTypes: TBaseTransportObject
    {
        public int CURRENCY_EXCHANGE_RATES_UPDATED;
        public int SMS_PROVIDER_SETTINGS_UPDATED;
    }
}
