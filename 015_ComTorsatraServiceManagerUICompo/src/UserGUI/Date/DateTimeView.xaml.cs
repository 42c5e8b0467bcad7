/*
 * Code-behind for the date-time view that keeps the DateNavigator calendar focused on the date
 * shown in the DateEdit.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// Interaction logic for DateTimeView.xaml
    /// </summary>
    public partial class DateTimeView : UserControl
    {
        public DateTimeView()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The cast assumes the sender is always a DateEdit.
        /// </summary>
        private void OnDateEditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            DateEdit dateEdit = (DateEdit) sender;
            DateNavigator.FocusedDate = dateEdit.DateTime;
        }
    }
}
