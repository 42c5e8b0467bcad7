/*
 * Code-behind for the new-template dialog; the view model goes to the base window before the XAML
 * components are initialized.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template
{
    internal partial class NewTemplateWindow : BaseWindow
    {
        public NewTemplateWindow(NewTemplateViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
