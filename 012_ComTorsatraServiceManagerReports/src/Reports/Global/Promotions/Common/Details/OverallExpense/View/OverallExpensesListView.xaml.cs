/*
 * Code-behind for the overall expenses list view; its constructor only loads the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense.View
{
    /// <summary>
    /// Interaction logic for OverallExpensesListView.xaml
    /// </summary>
    public partial class OverallExpensesListView : UserControl
    {
        public OverallExpensesListView()
        {
            InitializeComponent();
        }
    }
}
