/*
 * Code-behind for the boost option view; it only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.Boost
{
    public partial class BoostView : UserControl
    {
        public BoostView()
        {
            this.InitializeComponent();
        }
    }
}
