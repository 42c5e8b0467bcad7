/*
 * Code-behind for the prize section view; its constructor only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.DealMaking;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Prize
{
    public partial class PrizeView : UserControl
    {
        public PrizeView()
        {
            InitializeComponent();
        }
    }
}
