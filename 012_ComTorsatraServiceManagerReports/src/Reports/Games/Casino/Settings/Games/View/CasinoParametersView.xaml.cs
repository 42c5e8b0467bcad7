/*
 * Code-behind for the casino parameters panel; the constructor only loads the layout defined in
 * XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    public partial class CasinoParametersView : UserControl
    {
        public CasinoParametersView()
        {
            InitializeComponent();
        }
    }
}
