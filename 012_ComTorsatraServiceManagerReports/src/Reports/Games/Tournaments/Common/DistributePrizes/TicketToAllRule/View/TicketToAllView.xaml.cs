/*
 * Code-behind for the ticket-to-all view; the constructor only loads the XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule.View
{
    /// <summary>
    /// Interaction logic for TicketToAllView.xaml
    /// </summary>
    partial class TicketToAllView : UserControl
    {
        public TicketToAllView()
        {
            InitializeComponent();
        }
    }
}
