/*
 * Editing view model for short and full text news. It builds one localized child per language and
 * wraps their collected entries in a ShortFullNewsContent.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html.Parameters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull.View
{
    internal class ShortFullNewsContentViewModel : NewsContentViewModel<ShortFullNewsLocalizedContentViewModel, LocalizedShortFullNewsContent>
    {
        public override string Caption => "Short+Full";
        
        protected override ShortFullNewsLocalizedContentViewModel CreateLocalizedContentViewModel()
        {
            // Bean must already be set when a child is created, since its ServerUrl is read here.
            // Each child receives two separate HTML text editors that share this server URL.
            var serverUrl = Bean.ServerUrl;
            return new ShortFullNewsLocalizedContentViewModel(new HtmlTextParametersViewModel(serverUrl),
                new HtmlTextParametersViewModel(serverUrl));
        }

        protected override NewsContentFormat GetNewsContentFormat()
        {
            return NewsContentFormat.ShortFullText;
        }

        public override INewsContent<LocalizedContent> GetContent()
        {
            return new ShortFullNewsContent(GetLocalizedContent());;
        }
    }
}
