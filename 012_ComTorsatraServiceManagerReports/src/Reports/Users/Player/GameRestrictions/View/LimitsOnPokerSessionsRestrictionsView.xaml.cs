/*
 * WPF code-behind for the poker-session limits view; its only logic is loading the XAML-defined
 * layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions.View {
    /// <summary>
    /// Interaction logic for LimitsOnPokerSessionsRestrictionsView.xaml
    /// </summary>
    public partial class LimitsOnPokerSessionsRestrictionsView : UserControl {
        public LimitsOnPokerSessionsRestrictionsView() {
            InitializeComponent();
        }
    }
}
