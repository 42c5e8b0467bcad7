/*
 * Code-behind for the top three prize distribution view. The constructor only loads its
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;

/// <summary>
/// DistributePrizesTopThreeView.xaml interaction logic
/// </summary>
public partial class DistributePrizesTopThreeView : UserControl
{
    public DistributePrizesTopThreeView()
    {
        InitializeComponent();
    }
}
