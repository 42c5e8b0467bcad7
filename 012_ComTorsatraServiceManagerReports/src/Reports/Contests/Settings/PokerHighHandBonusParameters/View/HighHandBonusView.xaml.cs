/*
 * Code-behind for a WPF user control; its constructor only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.PokerHighHandBonusParameters.View
{
  public partial class HighHandBonusView : UserControl
  {
    public HighHandBonusView()
    {
      InitializeComponent();
    }
  }
}
