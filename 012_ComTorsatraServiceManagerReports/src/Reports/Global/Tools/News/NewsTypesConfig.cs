/*
 * Indexes the server's news types by code and looks them up, rejecting unknown codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  public class NewsTypesConfig
  {
    private readonly IReadOnlyDictionary<BLBaseGUID, NewsType> newsTypes;

    public NewsTypesConfig(TNewsTypesConfig newsTypesConfig, ContentFormats contentFormats,
      BLMessageInternalLinkTypes internalLinkTypes)
    {
      // ToDictionary throws ArgumentException if two transport types share a code.
      newsTypes = newsTypesConfig.newsTypes
        .Select(tNewsType => new NewsType(tNewsType, contentFormats, internalLinkTypes))
        .ToDictionary(newsType => newsType.Code, newsType => newsType);
    }

    public NewsType GeNewsType(BLBaseGUID newsType)
    {
      // An unknown code raises ArgumentOutOfRangeException naming the parameter rather than
      // returning null.
      if (!newsTypes.ContainsKey(newsType))
      {
        throw new ArgumentOutOfRangeException(nameof(newsType), $"Unknown newType: {newsType}");
      }

      return newsTypes[newsType];
    }

    /// <summary>
    /// Builds a new read-only copy on each read; the order follows the dictionary's enumeration.
    /// </summary>
    public IReadOnlyList<NewsType> NewsTypes => newsTypes.Values.ToList().AsReadOnly();
  }
}
