/*
 * Code-behind for the late registration protection control, which only loads the layout defined in
 * its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistrationProtection
{
    public partial class LateRegistrationProtectionView : UserControl
    {
        public LateRegistrationProtectionView()
        {
            InitializeComponent();
        }
    }
}
