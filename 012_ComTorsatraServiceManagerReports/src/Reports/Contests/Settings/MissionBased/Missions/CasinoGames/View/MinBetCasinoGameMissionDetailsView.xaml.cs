/*
 * Code-behind for the min-bet casino mission details control, exposing a bindable Caption string
 * for the XAML to display.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.View;
/// <summary>
/// Interaction logic for MinBetCasinoGameMissionDetailsView.xaml
/// </summary>
public partial class MinBetCasinoGameMissionDetailsView : UserControl 
{
    public MinBetCasinoGameMissionDetailsView()
    {
        InitializeComponent();
    }

    public string Caption 
    {
        get => (string)GetValue(CaptionProperty);
        set => SetValue(CaptionProperty, value);
    }

    /// <summary>
    /// Registered without metadata, so Caption defaults to null until bound or set.
    /// </summary>
    public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(nameof(Caption), typeof(string), typeof(MinBetCasinoGameMissionDetailsView) );

}
