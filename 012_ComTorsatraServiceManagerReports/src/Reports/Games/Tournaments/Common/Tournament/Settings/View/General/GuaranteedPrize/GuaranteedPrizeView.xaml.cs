/*
 * Code-behind for the guaranteed prize WPF control; the constructor only calls
 * InitializeComponent, which builds the control from its XAML markup.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.GuaranteedPrize
{
	using System.Windows.Controls;

    using DevExpress.Xpf.Grid;

    /// <summary>
    /// Interaction logic for GuaranteedPrizeView.xaml
    /// </summary>
    public partial class GuaranteedPrizeView : UserControl
    {
        public GuaranteedPrizeView()
        {
            InitializeComponent();
        }
    }
}
