/*
 * Loads a news record together with the data of every internal link its localized content holds,
 * and saves records, reporting success as a flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class NewsService
  {
    private readonly NewsRepository newsRepository;
    private readonly InternalLinksDataService internalLinksDataService;

    public NewsService(
      NewsRepository newsRepository,
      InternalLinksDataService internalLinksDataService)
    {
      this.newsRepository = newsRepository;
      this.internalLinksDataService = internalLinksDataService;
    }

    public async Task<CallResult<NewsData>> GetNewsData(BLBaseGUID newsId)
    {
      var callResult = await newsRepository.GeNews(newsId);
      // Link data is fetched only after the record loads; a failed or empty load returns Empty
      // without a second server call.
      if (callResult.IsLoaded)
      {
        var news = callResult.Value;
        var links = GetInternalLinks(news.Content);
        var linkData = await internalLinksDataService.GetInternalLinkData(links);
        var data = new NewsData
        {
          News = news,
          InternalLinksData = linkData
        };
        return new CallResult<NewsData>(data);
      }

      return CallResult<NewsData>.Empty;
    }

    private static IReadOnlyList<InternalLink> GetInternalLinks(INewsContent<Reports.Common.Localization.LocalizedContent> content)
    {
      // Flattens the links of all localized variants into one list. Example: a banner variant and
      // a text variant with two links give three links.
      return content.LocalizedContent.SelectMany(GetLinks).ToList();
    }

    private static IReadOnlyList<InternalLink> GetLinks(Reports.Common.Localization.LocalizedContent localizedNewsContent)
    {
      // Pattern matching picks the link source by content kind, and any other kind contributes no
      // links.
      switch (localizedNewsContent)
      {
        case LocalizedBannerNewsContent banner:
          // A banner holds a single link, wrapped in an array to match the return type.
          return new[] {banner.Link};
        case LocalizedTextNewsContent text:
          return text.Links;
        case LocalizedShortFullNewsContent shortFull:
          return shortFull.GetInternalLinks();
      }

      return new InternalLink[0];
    }

    public async Task<bool> SaveNews(News news)
    {
      var callResult = await newsRepository.SaveNews(news);
      // True only when the save call reports a loaded result; no other detail of the reply is
      // kept.
      return callResult.IsLoaded;
    }
  }
}
