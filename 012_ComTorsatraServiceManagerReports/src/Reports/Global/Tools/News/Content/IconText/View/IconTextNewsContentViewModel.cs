/*
 * Editor view model for icon-and-text news. It creates one NewsIconsViewModel and hands it to
 * every language view model, so all languages show and change the same icon choice. Each language
 * view model also gets an HtmlTextParametersViewModel built from the bean's server URL. Loading
 * content sets the icon after the base has loaded the entries, and saving requires a selected
 * icon.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html.Parameters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText.View
{
    internal class IconTextNewsContentViewModel : NewsContentViewModel<IconTextNewsLocalizedContentViewModel, LocalizedTextNewsContent>
    {
        private readonly NewsIconsViewModel newsIconsViewModel;

        public override string Caption => "Icon+Text";

        public IconTextNewsContentViewModel()
        {
            newsIconsViewModel = new NewsIconsViewModel();
        }

        protected override IconTextNewsLocalizedContentViewModel CreateLocalizedContentViewModel()
        {
            return new IconTextNewsLocalizedContentViewModel(new HtmlTextParametersViewModel(Bean.ServerUrl), newsIconsViewModel);
        }

        protected override NewsContentFormat GetNewsContentFormat()
        {
            return NewsContentFormat.IconText;
        }

        protected override void SetContent(INewsContent<LocalizedTextNewsContent> newsContent)
        {
            base.SetContent(newsContent);
            // The cast expects content of this format to be an IconTextNewsContent; any other
            // TextNewsContent throws InvalidCastException.
            var iconTextNewsContent = (IconTextNewsContent)newsContent;
            newsIconsViewModel.SelectedIconType = iconTextNewsContent.NewsIconCode;
        }

        public override INewsContent<LocalizedContent> GetContent()
        {
            NewsIconType? iconType = newsIconsViewModel.SelectedIconType;
            // NewsIconsViewModel starts with the first icon selected, so this is null only if
            // something later sets SelectedIconType to null.
            if (iconType == null)
            {
                throw new TorsatraException("Icon not selected");
            }

            return new IconTextNewsContent(iconType.Value, GetLocalizedContent());
        }
    }
}
