/*
 * Base for per-product-type editors that ProductViewModel loads via SetProps and reads via Save.
 * Create builds only a Clc editor, so Dia and any other ProductType throw
 * ArgumentOutOfRangeException.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes.View {
  public abstract class ProductTypeViewModel : BaseValidateViewModel {
    public abstract void SetProps(ProductGeneralProperties props);
    public abstract ProductGeneralProperties Save();

    public static ProductTypeViewModel Create(ProductType type) {
      switch(type) {
        case ProductType.Clc:
          return new ClcProductPropsViewModel();
        default:
          throw new ArgumentOutOfRangeException(nameof(type), type, null);
      }
    }
  }
}
