/*
 * Code-behind for the account-info layout group; its constructor only loads the XAML-defined
 * content.
 */
using DevExpress.Xpf.LayoutControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
/// <summary>
  /// Interaction logic for AccountInfoView.xaml
  /// </summary>
  public partial class AccountInfoView : LayoutGroup
  {
    public AccountInfoView()
    {
      InitializeComponent();
    }
  }
}
