/*
 * Code-behind for a user control whose whole content is defined in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    public partial class PlayerInfoView : UserControl
    {
        public PlayerInfoView()
        {
            this.InitializeComponent();
        }
    }
}
