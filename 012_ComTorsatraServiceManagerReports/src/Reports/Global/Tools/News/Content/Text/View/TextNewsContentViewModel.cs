/*
 * Editor view model for text-format news. It names its caption and creates one localized editor
 * per language, each backed by an HTML text parameters view model built from the bean's server
 * URL. It then wraps the filled editors' contents into a TextNewsContent.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.View
{
    internal class TextNewsContentViewModel : NewsContentViewModel<TextNewsLocalizedContentViewModel, LocalizedTextNewsContent>
    {
        public override string Caption
        {
            get { return "Text"; }
        }


        protected override TextNewsLocalizedContentViewModel CreateLocalizedContentViewModel()
        {
            return new TextNewsLocalizedContentViewModel(new UIComponents.WPF.Html.Parameters.HtmlTextParametersViewModel(Bean.ServerUrl));
        }


        protected override NewsContentFormat GetNewsContentFormat()
        {
            return NewsContentFormat.Text;
        }

        public override INewsContent<LocalizedContent> GetContent()
        {
            return new TextNewsContent(GetLocalizedContent());
        }
    }
}
