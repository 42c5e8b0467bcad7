/*
 * Code-behind for the add-on settings control; the constructor only loads the layout defined in
 * its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Addon
{
    /// <summary>
    /// Interaction logic for AddonView.xaml
    /// </summary>
    public partial class AddonView : UserControl
    {
        public AddonView()
        {
            InitializeComponent();            
        }
    }
}
