namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes.View {
  /// <summary>
  /// Interaction logic for ClcProductPropsView.xaml
  /// </summary>
  internal partial class ClcProductPropsView {
    /// <summary>
    /// Holds no content of its own; the view model carries the amount.
    /// </summary>
    public ClcProductPropsView() {
      InitializeComponent();
    }
  }
}
