using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
	public partial class DateTimeRangeView : UserControl
    {
        /// <summary>
        /// Shows FormattedDateRange; the editing popup sits in the button's Tag.
        /// </summary>
        public DateTimeRangeView()
        {
            InitializeComponent();
        }
    }
}
