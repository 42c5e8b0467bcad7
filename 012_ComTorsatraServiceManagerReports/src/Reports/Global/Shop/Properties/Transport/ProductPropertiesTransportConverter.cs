/*
 * Two-way mapping between transport product properties and the model classes, chosen by runtime
 * subtype. Only the Clc kind is handled, with its amount passed through TLConverter's GetDecimal
 * or PrepareDecimal. Other subtypes throw TorsatraException with the type name.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport {
  public static class ProductPropertiesTransportConverter {
    public static ProductGeneralProperties Create(this TProductGeneralProperties properties) {
      // A null argument falls to the default branch, where properties.GetType() throws
      // NullReferenceException.
      switch(properties) {
        case TClcProductGeneralProperties prop:
          return new ClcProductGeneralProperties {
            Amount = TLConverter.GetDecimal(prop.amount)
          };
        default:
          throw new TorsatraException($"Unknown product general properties type: {properties.GetType()}");
      }
    }

    /// <summary>
    /// Inverse of Create: a Clc value converted out and back keeps its subtype and Amount.
    /// </summary>
    public static TProductGeneralProperties ConvertToTransport(this ProductGeneralProperties properties) {
      switch(properties) {
        case ClcProductGeneralProperties prop:
          return new TClcProductGeneralProperties {
            amount = TLConverter.PrepareDecimal(prop.Amount)
          };
        default:
          throw new TorsatraException($"Unknown product general properties type: {properties.GetType()}");
      }
    }
  }
}
