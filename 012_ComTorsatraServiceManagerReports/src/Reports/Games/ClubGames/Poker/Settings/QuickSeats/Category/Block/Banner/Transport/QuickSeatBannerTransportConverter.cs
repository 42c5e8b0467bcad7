/*
 * Converts quick-seat banners between the transport type TQuickSeatBanner and the QuickSeatBanner
 * model, in both directions. Arrays from transport become read-only lists, either of plain banners
 * or of direct-link banners, which also carry an internal link resolved against the link types
 * passed in. The reverse path turns a list back into an array. It adds the internal link only for
 * items that are really DirectLinkQuickSeatBanner at runtime, so one method serves both kinds.
 * Language, header, description and URL are copied field by field each way.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

#nullable enable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.Transport
{
    internal static class QuickSeatBannerTransportConverter
    {
        /// <summary>
        /// ToList runs the lazy Select once, so each element is converted a single time, in array
        /// order, and the result cannot be re-enumerated into new instances.
        /// </summary>
        public static IReadOnlyList<QuickSeatBanner> CreateQuickSeatBanners(this TQuickSeatBanner[] tQuickSeatBanners)
        {
            return tQuickSeatBanners.Select(tQuickSeatBanner => tQuickSeatBanner.CreateQuickSeatBanner()).ToList();
        }


        private static QuickSeatBanner CreateQuickSeatBanner(this TQuickSeatBanner quickSeatBanner)
        {
            // The language code and URL go through the constructor; header and description are set
            // afterwards as plain properties.
            return new QuickSeatBanner(quickSeatBanner.language.Create(), quickSeatBanner.url)
            {
                Header = quickSeatBanner.header, 
                Description = quickSeatBanner.description
            };
        }


        public static IReadOnlyList<DirectLinkQuickSeatBanner> CreateDirectLinkBanners(this TQuickSeatBanner[] tQuickSeatBanners, BLMessageInternalLinkTypes internalLinkTypes)
        {
            return tQuickSeatBanners.Select(tQuickSeatBanner => tQuickSeatBanner.CreateDirectLinkBanner(internalLinkTypes)).ToList();
        }


        /// <summary>
        /// Same mapping as the plain banner, plus the internal link, which is built against the
        /// given internalLinkTypes.
        /// </summary>
        private static DirectLinkQuickSeatBanner CreateDirectLinkBanner(this TQuickSeatBanner quickSeatBanner, BLMessageInternalLinkTypes internalLinkTypes)
        {
            return new DirectLinkQuickSeatBanner(quickSeatBanner.language.Create(), quickSeatBanner.url)
            {
                Header = quickSeatBanner.header, 
                Description = quickSeatBanner.description, 
                InternalLink = quickSeatBanner.internalLink.Create(internalLinkTypes)
            };
        }


        public static TQuickSeatBanner[] ConvertToTransport(this IReadOnlyList<QuickSeatBanner> quickSeatBanners, BLMessageInternalLinkTypes internalLinkTypes)
        {
            return quickSeatBanners.Select(item => item.ConvertToTransport(internalLinkTypes)).ToArray();
        }


        private static TQuickSeatBanner ConvertToTransport(this QuickSeatBanner quickSeatBanner, BLMessageInternalLinkTypes internalLinkTypes)
        {
            // The four shared fields are always filled; the internal link is handled separately
            // below because only one subtype has it.
            TQuickSeatBanner transportQuickQuickSeatBanner = new TQuickSeatBanner
            {
                language = quickSeatBanner.LanguageCode.ConvertToTransport(), 
                header = quickSeatBanner.Header, 
                description = quickSeatBanner.Description, 
                url = quickSeatBanner.Url
            };

            
            // A plain QuickSeatBanner leaves internalLink unset on the transport object, so one
            // list can mix both kinds.
            if (quickSeatBanner is DirectLinkQuickSeatBanner quickSeatDirectLinkBanner)
            {
                transportQuickQuickSeatBanner.internalLink = quickSeatDirectLinkBanner.InternalLink.ConvertToTransport(internalLinkTypes);
            }

            
            return transportQuickQuickSeatBanner;
        }
    }
}
