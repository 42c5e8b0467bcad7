/*
 * Groups per-language short and full text entries into one news item, hands the list to the base
 * class and reports the ShortFullText format.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull
{
    internal class ShortFullNewsContent : NewsContent<LocalizedShortFullNewsContent>
    {
        public ShortFullNewsContent(IReadOnlyList<LocalizedShortFullNewsContent> localizedContent) : base(localizedContent)
        {
        }
        
        public override NewsContentFormat ContentFormat => NewsContentFormat.ShortFullText;
    }
}
