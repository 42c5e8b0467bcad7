/*
 * Code-behind for the session-based settings view; it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View
{
    /// <summary>
    /// Логика взаимодействия для SessionBasedView.xaml
    /// </summary>
    internal partial class SessionBasedView : UserControl
    {
        public SessionBasedView()
        {
            InitializeComponent();
        }
    }
}
