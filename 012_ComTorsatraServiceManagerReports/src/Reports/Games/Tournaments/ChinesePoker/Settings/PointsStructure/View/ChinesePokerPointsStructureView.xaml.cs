/*
 * Code-behind for the points structure view. The constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure.View;

/// <summary>
/// ChinesePokerPointsStructureView.xaml interaction logic
/// </summary>
public partial class ChinesePokerPointsStructureView : UserControl
{
    public ChinesePokerPointsStructureView()
    {
        InitializeComponent();
    }
}
