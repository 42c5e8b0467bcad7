/*
 * Code-behind for a DevExpress layout group whose content is defined in XAML.
 */
using DevExpress.Xpf.LayoutControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    public partial class ExpandView : LayoutGroup
    {
        public ExpandView()
        {
            this.InitializeComponent();
        }
    }
}
