/*
 * Wraps the server calls for news. Archive, delete and publish send their arguments and return the
 * raw call task, while GeNews and SaveNews convert between News and its transport form through
 * NewsTransportConverter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.NewsMessages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class NewsRepository : BaseRepository
  {
    public NewsRepository(IServer server) : base(server)
    {
    }

    public Task<AsyncCallEventArgs> ArchiveNews(IReadOnlyCollection<BLBaseGUID> newsIds)
    {
      // Ids are converted to the transport GUID array before the call; ArchiveNews and DeleteNews
      // differ only in the method id.
      var transportGuid = TLConverter.PrepareGUIDArray(newsIds.ToList());
      return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.ARCHIVE_NEWS, server, new object[] { transportGuid },
        typeof(BLNewsListItem));
    }

    /// <summary>
    /// Example: three ids go out as one three-element GUID array in a single call.
    /// </summary>
    public Task<AsyncCallEventArgs> DeleteNews(IReadOnlyCollection<BLBaseGUID> newsIds)
    {
      var transportGuid = TLConverter.PrepareGUIDArray(newsIds.ToList());
      return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_NEWS, server, new object[] { transportGuid },
        typeof(BLNewsListItem));
    }

    public Task<AsyncCallEventArgs> PublishNews(BLPublishNewsArgs args)
    {
      // The arguments object builds its own transport form, and results are requested as
      // BLNewsListItem, as in the other list-changing calls.
      return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.PUBLISH_NEWS, server, new object[] { args.CreateTransport() },
        typeof(BLNewsListItem));
    }

    /// <summary>
    /// Takes the first converted object, if any, before IsLoaded is checked; a result with no
    /// objects returns Empty.
    /// </summary>
    public async Task<CallResult<News>> GeNews(BLBaseGUID newsId)
    {
      var e = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_NEWS, server, new object[] { newsId },
        typeof(NewsTransportConverter));
      var converted = e.Objects.Cast<NewsTransportConverter>().FirstOrDefault();
      return e.IsLoaded && converted != null ? new CallResult<News>(converted.News) : CallResult<News>.Empty;
    }

    public Task<AsyncCallEventArgs> SaveNews(News news)
    {
      // Content formats and internal link types from Constants go to the converter along with the
      // news; NewsService reads success from IsLoaded on the returned args.
      return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_NEWS, server, new object[]
      {
        NewsTransportConverter.ConvertToTransport(news, Constants.ContentFormats, Constants.MessageInternalLinkTypes)
      }, typeof(BLNewsListItem));
    }
  }
}
