/*
 * Code-behind for the specific-combination settings view; it only loads the layout declared in
 * XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination.View
{
  public partial class SpecificCombinationView : UserControl
  {
    public SpecificCombinationView()
    {
      InitializeComponent();
    }
  }
}
