/*
 * A text language entry that also exposes the shared icon selector, so each language's view binds
 * to the one icon choice owned by IconTextNewsContentViewModel.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html.Parameters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText.View
{
    internal class IconTextNewsLocalizedContentViewModel : TextNewsLocalizedContentViewModel
    {
        public IconTextNewsLocalizedContentViewModel(HtmlTextParametersViewModel textViewModel, NewsIconsViewModel newsIconsViewModel) : base(textViewModel)
        {
            NewsIconsViewModel = newsIconsViewModel;
        }
        
        public NewsIconsViewModel NewsIconsViewModel { get; }
    }
}
