/*
 * Code-behind for the save view; its constructor only loads the layout defined in XAML.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// Interaction logic for DateTimeSaveView.xaml
    /// </summary>
    public partial class DateTimeSaveView : UserControl
    {
        public DateTimeSaveView()
        {
            InitializeComponent();
        }
    }
}
