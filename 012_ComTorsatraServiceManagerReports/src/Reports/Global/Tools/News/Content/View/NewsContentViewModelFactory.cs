/*
 * Creates the editor view models for a set of news content formats. The requested formats are
 * first ordered by a SorterByCollection built over a fixed format list. Each format is then mapped
 * to its own editor type, which receives only the dependencies it takes: banner editors get the
 * internal-link factory and the messenger, oriented banner editors get the messenger, and the rest
 * get nothing.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.View;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View
{
    internal class NewsContentViewModelFactory
    {
        private readonly InternalLinkViewModelFactory internalLinkViewModelFactory;
        private readonly IMessenger messenger;
        /// <summary>
        /// Fixed reference order that is the only input to the sorter in CreateViewModels, so
        /// editing this array changes which editors come first.
        /// </summary>
        private readonly NewsContentFormat[] sortedContentFormats;


        public NewsContentViewModelFactory(InternalLinkViewModelFactory internalLinkViewModelFactory, IMessenger messenger)
        {
            this.internalLinkViewModelFactory = internalLinkViewModelFactory;
            this.messenger = messenger;

            sortedContentFormats = new[]
            {
                NewsContentFormat.Banner,
                NewsContentFormat.Text,
                NewsContentFormat.OrientedBanner,
                NewsContentFormat.ShortFullText,
                NewsContentFormat.IconText
            };
        }


        public IReadOnlyList<INewsContentViewModel<LocalizedContentViewModel>> CreateViewModels(IReadOnlyCollection<NewsContentFormat> contentTypes)
        {
            // A fresh sorter is built on each call over the same array; the field is not changed
            // after the constructor.
            SorterByCollection<NewsContentFormat> sorter = new SorterByCollection<NewsContentFormat>(sortedContentFormats);

            // ToList runs the mapping at once, so one unknown format throws before any list is
            // returned. A duplicated format yields two separate view models, and an empty input
            // yields an empty list.
            return contentTypes.OrderBy(sorter.OrderBy).Select(CreateViewModel).ToList();
        }

        private INewsContentViewModel<LocalizedContentViewModel> CreateViewModel(NewsContentFormat contentType)
        {
            switch (contentType)
            {
                case NewsContentFormat.Banner:
                    // The same messenger instance is shared by every banner and oriented banner
                    // editor this factory creates.
                    return new BannerNewsContentViewModel(internalLinkViewModelFactory, messenger);

                case NewsContentFormat.IconText:
                    return new IconTextNewsContentViewModel();

                case NewsContentFormat.OrientedBanner:
                    return new OrientedBannerNewsContentViewModel(messenger);

                case NewsContentFormat.ShortFullText:
                    return new ShortFullNewsContentViewModel();

                case NewsContentFormat.Text:
                    return new TextNewsContentViewModel();

                default:
                    // Reached only for a format not covered by the cases above.
                    throw new System.ArgumentOutOfRangeException($"Unknown {nameof(contentType)}: { contentType }");
            }
        }
    }
}
