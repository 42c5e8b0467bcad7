/*
 * Abstract root for product settings. Its one subtype here, Clc, holds an Amount.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties {
  public abstract class ProductGeneralProperties {
    protected ProductGeneralProperties() { }
  }

  public class ClcProductGeneralProperties : ProductGeneralProperties {
    public decimal Amount { get; set; }
  }
}
