/*
 * Code-behind for a WPF user control that only loads its markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
public partial class MaxUsagePerPeriodLimitView : UserControl
{
    public MaxUsagePerPeriodLimitView()
    {
        InitializeComponent();
    }
}
}
