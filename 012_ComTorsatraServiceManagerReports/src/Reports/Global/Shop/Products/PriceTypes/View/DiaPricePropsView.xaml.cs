namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes.View {
  /// <summary>
  /// Interaction logic for DiaPricePropsView.xaml
  /// </summary>
  internal partial class DiaPricePropsView {
    /// <summary>
    /// Holds no content of its own; the view model carries the amount.
    /// </summary>
    public DiaPricePropsView() {
      InitializeComponent();
    }
  }
}
