/*
 * Code-behind for the rounds mission details control, exposing two bindable caption strings,
 * Caption1 and Caption2, that each mission editor can set to label the view.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.View;

/// <summary>
/// Interaction logic for RoundsMissionDetailsView.xaml
/// </summary>
public partial class RoundsMissionDetailsView : UserControl
{
    public RoundsMissionDetailsView()
    {
        InitializeComponent();
    }

    public string Caption1 
    {
        get => (string) GetValue (Caption1Property);
        set => SetValue (Caption1Property, value);
    }
    public string Caption2
    {
        get => (string) GetValue (Caption2Property);
        set => SetValue (Caption2Property, value);
    }

    /// <summary>
    /// Both properties are registered without metadata, so each caption defaults to null and has no
    /// change callback.
    /// </summary>
    public static readonly DependencyProperty Caption1Property = DependencyProperty.Register(nameof(Caption1), typeof(string), typeof(RoundsMissionDetailsView));
    public static readonly DependencyProperty Caption2Property = DependencyProperty.Register(nameof(Caption2), typeof(string), typeof(RoundsMissionDetailsView) );
}
