/*
 * Window for the clan table creation form; it hands its view model to the base window and then
 * builds the XAML-defined content.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings.View
{
    /// <summary>
    /// Interaction logic for CreateClanTableWindow.xaml
    /// </summary>
    partial class CreateClanTableWindow
    {
        public CreateClanTableWindow(CreateClanTableViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
