/*
 * Wraps two audit-log operation types from the transport object as get-only BLBaseGUID values
 * fixed at construction: currency exchange rate updates and SMS provider settings updates.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLAuditLogOperationTypes
  {
    /// <summary>
    /// A null transport throws on the first field read.
    /// </summary>
    public BLAuditLogOperationTypes(TAuditLogOperationTypes transport)
    {
      CurrencyExchangeRatesUpdated = new BLBaseGUID(0, transport.CURRENCY_EXCHANGE_RATES_UPDATED);
      SmsProviderSettingsUpdated = new BLBaseGUID(0, transport.SMS_PROVIDER_SETTINGS_UPDATED);
    }

    public BLBaseGUID CurrencyExchangeRatesUpdated { get; }
    public BLBaseGUID SmsProviderSettingsUpdated { get; }
  }
}
