/*
 * Code-behind for the WPF player groups selector view. The constructor only loads the layout
 * defined in XAML.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common.Selector.View
{
    /// <summary>
    /// Interaction logic for PlayerGroupsSelectorView.xaml
    /// </summary>
    public partial class PlayerGroupsSelectorView
    {
        public PlayerGroupsSelectorView()
        {
            InitializeComponent();
        }
    }
}
