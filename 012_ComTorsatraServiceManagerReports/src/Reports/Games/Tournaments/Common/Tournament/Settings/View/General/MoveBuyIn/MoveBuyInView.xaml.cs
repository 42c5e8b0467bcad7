/*
 * Code-behind for the move buy-in control, which only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.MoveBuyIn
{
    public partial class MoveBuyInView : UserControl
    {
        public MoveBuyInView()
        {
            InitializeComponent();
        }
    }
}
