/*
 * Pairs a loaded News with data for the internal links in its content.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class NewsData
  {
    public News News { get; set; }
    public InternalLinksData InternalLinksData { get; set; }
  }
}
