/*
 * Abstract root for price settings. Its one subtype here, Dia, carries an Amount.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties {
  public abstract class PriceGeneralProperties {
    protected PriceGeneralProperties() { }
  }

  public class DiaPriceGeneralProperties : PriceGeneralProperties {
    public decimal Amount { get; set; }
  }
}
