/*
 * Editor model for a Clc product. SetProps loads Amount from a ClcProductGeneralProperties, the
 * bound view edits it, and Save returns a new ClcProductGeneralProperties holding the current
 * value.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes.View {
  public class ClcProductPropsViewModel : ProductTypeViewModel {
    private decimal amount;

    public decimal Amount {
      get => amount;
      set => SetPropertyValue(ref amount, value);
    }


    public override void SetProps(ProductGeneralProperties props) {
      // Any other ProductGeneralProperties subtype makes this cast throw InvalidCastException, so
      // the caller must pair this editor with Clc properties.
      var prop = (ClcProductGeneralProperties) props;
      Amount = prop.Amount;
    }

    public override ProductGeneralProperties Save() {
      return new ClcProductGeneralProperties {
        Amount = amount
      };
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName) {
      // Only Amount is checked. A value of 0 or below, such as -5, produces one error; positive
      // values produce none.
      if(propertyName == nameof(Amount) && Amount <= decimal.Zero) {
        yield return new ValidationError("Value must be positive", false);
      }
    }
  }
}
