/*
 * Code-behind for the tournament statistics view; it only loads its XAML markup.
 */
using System.Windows.Controls;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Tournament
{
public partial class TournamentView :
    UserControl
{
    public TournamentView()
    {
        InitializeComponent();
    }
}}
