/*
 * Code-behind for the address-info layout group; its constructor only loads the XAML-defined
 * content.
 */
using DevExpress.Xpf.LayoutControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
  /// <summary>
  /// Interaction logic for AddressInfoView.xaml
  /// </summary>
  public partial class AddressInfoView : LayoutGroup
  {
    public AddressInfoView()
    {
      InitializeComponent();
    }
  }
}
