/*
 * Code-behind for the anonymous-tournament settings control; the constructor only loads the layout
 * defined in its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Anonymous
{
    /// <summary>
    /// Interaction logic for AnonymousView.xaml
    /// </summary>
    public partial class AnonymousView : UserControl
    {
        public AnonymousView()
        {
            InitializeComponent();
        }
    }
}
