/*
 * Models a banner news item as a set of per-language entries, each with an image source URL and an
 * optional internal link. BannerNewsContent hands the entries to the NewsContent base and reports
 * its format as Banner. LocalizedBannerNewsContent rejects a blank source URL in its constructor
 * and on every later assignment.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner
{
    internal class BannerNewsContent : NewsContent<LocalizedBannerNewsContent>
    {
        public BannerNewsContent(IReadOnlyList<LocalizedBannerNewsContent> localizedBannerContents) : base(localizedBannerContents)
        {
        }

        public override NewsContentFormat ContentFormat => NewsContentFormat.Banner;
    }

    internal class LocalizedBannerNewsContent : LocalizedContent
    {
        private string sourceUrl;

        public LocalizedBannerNewsContent(LanguageCode languageCode, string sourceUrl) : base(languageCode)
        {
            SourceUrl = sourceUrl;
        }

        public InternalLink Link { get; set; }

        public string SourceUrl
        {
            get => sourceUrl;
            set
            {
                // Whitespace-only strings count as blank, so a value of spaces throws
                // TorsatraException just like null does.
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new TorsatraException("SourceUrl cant be empty or null");
                }

                sourceUrl = value;
            }
        }
    }
}
