/*
 * Window bound to a ProductViewModel, which it hands to its base constructor before the XAML is
 * loaded.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.View {
  internal partial class ProductWindow {
    public ProductWindow(ProductViewModel viewModel) : base(viewModel) {
      InitializeComponent();
    }
  }
}
