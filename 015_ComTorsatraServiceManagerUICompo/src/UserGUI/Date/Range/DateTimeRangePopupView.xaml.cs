/*
 * Code-behind that only loads the popup layout defined in its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
	/// <summary>
	/// Interaction logic for DateTimeRangePopupView.xaml
	/// </summary>
	public partial class DateTimeRangePopupView : UserControl
    {
        public DateTimeRangePopupView()
        {
            InitializeComponent();
        }
    }
}
