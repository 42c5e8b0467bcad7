/*
 * Groups the per-language oriented banner entries into one news content item, hands the list to
 * the base class and reports the OrientedBanner format.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner
{
    internal class OrientedBannerNewsContent : NewsContent<LocalizedOrientedBannerNewsContent>
    {
        public OrientedBannerNewsContent(IReadOnlyList<LocalizedOrientedBannerNewsContent> localizedOrientrdBannerContents)
            : base(localizedOrientrdBannerContents)
        {
        }

        public override NewsContentFormat ContentFormat => NewsContentFormat.OrientedBanner;
    }
}
