/*
 * Converts one transport news type into client form, using the server's content format and link
 * type constants.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  public class NewsType
  {
    public NewsType(TNewsType newsType, ContentFormats contentFormats, BLMessageInternalLinkTypes internalLinkTypes)
    {
      // Code and UserAccessArea become BLBaseGUIDs, while the content format and link type lists
      // are turned into enum lists by converters built from the passed constants.
      Code = TLConverterBase.GetBaseGUID(newsType.code);
      ContentFormats = new NewsContentFormatEnumConverter(contentFormats).CreateEnumList(newsType.contentFormats);
      UserAccessArea = TLConverterBase.GetBaseGUID(newsType.userAccessArea);
      LinkTypes = new InternalLinkTypeEnumTypeConverter(internalLinkTypes).CreateEnumList(newsType.linkTypes);
    }

    /// <summary>
    /// Code is the key NewsTypesConfig uses to look the type up.
    /// </summary>
    public BLBaseGUID Code { get; }
    public IReadOnlyList<NewsContentFormat> ContentFormats { get; }
    public BLBaseGUID UserAccessArea { get; }
    public IReadOnlyList<InternalLinkType> LinkTypes { get; }
  }
}
