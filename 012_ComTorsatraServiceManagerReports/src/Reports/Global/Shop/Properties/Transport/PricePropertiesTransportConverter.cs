/*
 * Two-way mapping between transport price properties and the model classes, chosen by runtime
 * subtype. Each direction handles only the Dia kind, converting the amount with TLConverter's
 * GetDecimal or PrepareDecimal. Anything else throws TorsatraException naming the type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport {
  internal static class PricePropertiesTransportConverter {
    public static PriceGeneralProperties Create(this TPriceGeneralProperties properties) {
      // A null argument matches no case, so the default branch runs, and properties.GetType() then
      // throws NullReferenceException instead of TorsatraException.
      switch(properties) {
        case TDiaPriceGeneralProperties prop:
          return new DiaPriceGeneralProperties {
            Amount = TLConverter.GetDecimal(prop.amount)
          };
        default:
          throw new TorsatraException($"Unknown price general properties type: {properties.GetType()}");
      }
    }

    /// <summary>
    /// Inverse of Create, so a Dia value written out and read back keeps its subtype and Amount.
    /// </summary>
    public static TPriceGeneralProperties ConvertToTransport(this PriceGeneralProperties properties) {
      switch(properties) {
        case DiaPriceGeneralProperties prop:
          return new TDiaPriceGeneralProperties {
            amount = TLConverter.PrepareDecimal(prop.Amount)
          };
        default:
          throw new TorsatraException($"Unknown price general properties type: {properties.GetType()}");
      }
    }
  }
}
