/*
 * Editor model for a Dia price. SetProps copies Amount in from a DiaPriceGeneralProperties, the
 * user edits it, and Save builds a new DiaPriceGeneralProperties from the current value.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes.View {
  public class DiaPricePropsViewModel : PriceTypeViewModel {
    private decimal amount;

    public decimal Amount {
      get => amount;
      set => SetPropertyValue(ref amount, value);
    }


    public override void SetProps(PriceGeneralProperties props) {
      // The cast throws InvalidCastException for any other PriceGeneralProperties subtype, so
      // callers must pass the properties that match this price type.
      var prop = (DiaPriceGeneralProperties) props;
      Amount = prop.Amount;
    }

    public override PriceGeneralProperties Save() {
      return new DiaPriceGeneralProperties {
        Amount = amount
      };
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName) {
      // Zero and negative amounts both fail; for example, 0 yields one error. Other property names
      // never produce errors here.
      if(propertyName == nameof(Amount) && Amount <= decimal.Zero) {
        yield return new ValidationError("Value must be positive", false);
      }
    }
  }
}
