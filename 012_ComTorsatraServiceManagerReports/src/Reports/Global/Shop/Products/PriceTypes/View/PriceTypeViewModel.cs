/*
 * Base for per-price-type editors. ProductViewModel fills them through SetProps and reads them
 * back through Save, and gets new ones from Create. Create builds only a Dia editor and throws
 * ArgumentOutOfRangeException for every other PriceType.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes.View {
  public abstract class PriceTypeViewModel : BaseValidateViewModel {
    public abstract void SetProps(PriceGeneralProperties props);
    public abstract PriceGeneralProperties Save();

    public static PriceTypeViewModel Create(PriceType type) {
      switch(type) {
        case PriceType.Dia:
          return new DiaPricePropsViewModel();
        default:
          throw new ArgumentOutOfRangeException(nameof(type), type, null);
      }
    }
  }
}
