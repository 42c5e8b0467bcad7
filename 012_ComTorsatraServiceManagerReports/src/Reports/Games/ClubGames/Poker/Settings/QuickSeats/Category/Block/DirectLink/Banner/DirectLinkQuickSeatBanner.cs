/*
 * Banner variant that also carries an optional internal link, which the transport converter and
 * the direct-link view models read and write.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;

#nullable enable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner
{
    internal class DirectLinkQuickSeatBanner : QuickSeatBanner
    {
        public DirectLinkQuickSeatBanner(
            LanguageCode languageCode,
            string url) : base(languageCode, url)
        {
        }


        public InternalLink? InternalLink { get; set; }
    }
}
