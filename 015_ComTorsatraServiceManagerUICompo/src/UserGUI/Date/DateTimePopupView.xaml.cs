/*
 * Code-behind for the popup view; it only loads the layout defined in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// Interaction logic for DateTimePopupView.xaml
    /// </summary>
    public partial class DateTimePopupView : UserControl
    {
        public DateTimePopupView()
        {
            InitializeComponent();
        }
    }
}
