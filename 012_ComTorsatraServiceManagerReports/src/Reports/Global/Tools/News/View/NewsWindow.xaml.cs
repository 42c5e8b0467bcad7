/*
 * Window that displays a NewsViewModel, handing it to BaseWindow before building its XAML content.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.View;

partial class NewsWindow : BaseWindow
{
    public NewsWindow(NewsViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }
}
