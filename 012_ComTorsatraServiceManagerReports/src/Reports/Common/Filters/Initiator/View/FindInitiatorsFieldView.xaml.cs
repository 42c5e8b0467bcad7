/*
 * Code-behind for the initiator search field; its constructor only loads the XAML component tree.
 */
using System.Windows.Controls;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.View
{
    public partial class FindInitiatorsFieldView : UserControl
    {
        public FindInitiatorsFieldView()
        {
            InitializeComponent();
        }
    }
}
