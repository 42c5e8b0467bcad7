/*
 * Code-behind for the personal info view; it only loads its XAML markup.
 */
using System.Windows.Controls;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Personal
{
public partial class PersonalView :
    UserControl
{
    public PersonalView()
    {
        InitializeComponent();
    }
}}
