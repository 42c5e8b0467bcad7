/*
 * Code-behind for the tournament caption view; the constructor only loads the components defined
 * in its XAML.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData.View;

public partial class TournamentCaptionDataView : UserControl
{
    public TournamentCaptionDataView()
    {
        InitializeComponent();
    }
}
