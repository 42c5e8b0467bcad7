/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Announcement
{
    /// <summary>
    /// Логика взаимодействия для AnnouncementView.xaml
    /// </summary>
    public partial class AnnouncementView : UserControl
    {
        public AnnouncementView()
        {
            InitializeComponent();
        }
    }
}
