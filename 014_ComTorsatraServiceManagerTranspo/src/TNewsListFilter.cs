/*
 * News filter by categories, faces, languages, statuses and publish date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNewsListFilter : TBaseFilter
    {
        public TGuid[] category;
        public string[] faces;
        public TLangCode[] languages;
        public TDateRange publishDate;
        public TGuid[] statuses;
    }
}
