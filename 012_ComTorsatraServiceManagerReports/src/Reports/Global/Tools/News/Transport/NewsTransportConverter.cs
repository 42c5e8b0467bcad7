/*
 * Converts news items between the transport form (TNews) and the domain News model in both
 * directions. The constructor reads the server's cached session constants, builds a News from a
 * TNews and exposes it through News, and hands the content to one of five per-kind converters. The
 * static ConvertToTransport does the reverse without touching the session cache. Two private
 * switches pick the content converter by runtime type, and both throw on any kind they do not
 * list. Optional transport fields are normalised so that empty and absent values round-trip to the
 * same shape.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.Trasnsport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Transport {
    using TLUtils = TLConverter;

    class NewsTransportConverter {
        NewsTransportConverter(TNews transport, IServer server) {
            // The server must already have an entry in SessionDataCache, because its constants
            // supply the internal link types used when decoding links inside the content.
            var constants = SessionDataCache.Instance![server].Constants;
            // A missing site list becomes an empty array and a missing priority becomes 0. The
            // publish date pairs the local date-time with its offset, so a timeOffsetSeconds of
            // 3600 gives a one-hour offset.
            News = new News(
                transport.name,
                TLConverterBase.GetBaseGUID(transport.category),
                transport.sites ?? new string[0],
                new DateWithTimeOffset(
                    new StartDateTime(TLUtils.GetDateTime(transport.publishDate)),
                    TimeSpan.FromSeconds(transport.timeOffsetSeconds)
                ),
                CreateContentFromTransport(transport.content, constants.MessageInternalLinkTypes),
                transport.priority??0, TLConverterBase.GetBaseGUID(transport.guid)) {
                // ShowOnDays is built when any weekday is listed or either time bound is set. For
                // example, no weekdays but a fromTime still yields a schedule, with an empty
                // weekday set. With none of these it stays null, which is what ConvertToTransport
                // turns back into an empty day list and null times. ArchiveDate stays null when
                // the transport has none.
                UacRuleGuid = TLConverterBase.GetBaseGUID(transport.uacRuleGuid),
                UacRuleName = transport.uacRuleName, ShowOnDays =
                    transport is { daysOfWeek.Length: > 0 } || transport is { fromTime: not null } or { toTime: not null }
                        ? new NewsShowOnDays(TLUtils.GetWeekDays(transport.daysOfWeek),
                            TLUtils.GetTimeSpan(transport.fromTime), TLUtils.GetTimeSpan(transport.toTime))
                        : null, ArchiveDate = transport.archiveDate != null ? new EndDateTime(TLUtils.GetDateTime(transport.archiveDate)) : null
            };
        }

        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        public News News { get; }

        /// <summary>
        /// Dispatches on the runtime type of the transport content. Oriented banners are the one
        /// kind converted without the internal link types.
        /// </summary>
        private static INewsContent<LocalizedContent> CreateContentFromTransport(TBaseNewsContent tContent,
            BLMessageInternalLinkTypes internalLinkTypes) {
            switch (tContent) {
                case TBannerNewsContent bannerTLContent:
                    return BannerNewsContentTransportConverter.CreateFromTransport(bannerTLContent, internalLinkTypes);
                case TIconTextNewsContent iconTextTLContent:
                    return IconTextNewsContentTransportConverter.CreateFromTransport(iconTextTLContent, internalLinkTypes);
                case TOrientedBannerNewsContent orientedBannerTLContent:
                    return OrientedBannerNewsContentTransportConverter.CreateFromTransport(orientedBannerTLContent);
                case TShortFullNewsContent shortFullTLContent:
                    return ShortFullNewsContentTransportConverter.CreateFromTransport(shortFullTLContent, internalLinkTypes);
                case TTextNewsContent textTLContent:
                    return TextNewsContentTransportConverter.CreateFromTransport(textTLContent, internalLinkTypes);
                default:
                    // Any subtype not listed above lands here, so a new content kind needs a case
                    // both in this switch and in CreateContentTransport.
                    throw new ArgumentOutOfRangeException($"Unknown transport content type: {tContent.GetType()}");
            }
        }

        /// <summary>
        /// Mirror of CreateContentFromTransport that dispatches on the domain content type, with
        /// the same per-kind converters and the same exception for unlisted kinds.
        /// </summary>
        private static TBaseNewsContent CreateContentTransport(INewsContent<LocalizedContent> newsContent, BLMessageInternalLinkTypes internalLinkTypes) {
            switch (newsContent) {
                case BannerNewsContent bannerSContent:
                    return BannerNewsContentTransportConverter.CreateTransport(bannerSContent, internalLinkTypes);
                case IconTextNewsContent iconTextSContent:
                    return IconTextNewsContentTransportConverter.CreateTransport(iconTextSContent, internalLinkTypes);
                case OrientedBannerNewsContent orientedBannerSContent:
                    return OrientedBannerNewsContentTransportConverter.CreateTransport(orientedBannerSContent);
                case ShortFullNewsContent shortFullSContent:
                    return ShortFullNewsContentTransportConverter.CreateTransport(shortFullSContent, internalLinkTypes);
                case TextNewsContent textNewsContent:
                    return TextNewsContentTransportConverter.CreateTransport(textNewsContent, internalLinkTypes);
                default:
                    throw new ArgumentOutOfRangeException($"Unknown news content type: {newsContent.GetType()}");
            }
        }
    

        /// <summary>
        /// Empty Faces become null sites, matching the constructor's null-to-empty mapping. A null
        /// ShowOnDays writes an empty day array and null times. The content format id is looked up
        /// from the content's own format through contentFormats.
        /// </summary>
        public static TNews ConvertToTransport(News news, ContentFormats contentFormats,
            BLMessageInternalLinkTypes internalLinkTypes) => new TNews {
            guid = TLUtils.PrepareGuid(news.Id),
            name = news.Name,
            category = TLUtils.PrepareGuid(news.Category),
            sites = news.Faces.Any() ? news.Faces.ToArray() : null,
            publishDate = TLUtils.PrepareLocalDateTime(news.PublishDate.Date.DateTime),
            timeOffsetSeconds = news.PublishDate.TimeOffset.ToTotalSeconds(),
            uacRuleGuid = TLUtils.PrepareGuid(news.UacRuleGuid),
            archiveDate = TLUtils.PrepareLocalDateTime(news.ArchiveDate?.DateTime),
            contentFormat = TLUtils.PrepareGuid(new NewsContentFormatEnumConverter(contentFormats).CreateId(news.Content.ContentFormat)),
            content = CreateContentTransport(news.Content, internalLinkTypes),
            priority = news.Priority,
            daysOfWeek = news.ShowOnDays is { } showOnDays ? TLUtils.PrepareWeekDays(showOnDays.WeekDays) : Array.Empty<int>(),
            fromTime = news.ShowOnDays is { } showOnSDays ? TLUtils.PrepareLocalTime(showOnSDays.FromTime) : null,
            toTime = news.ShowOnDays is { } showOnEDays ? TLUtils.PrepareLocalTime(showOnEDays.ToTime) : null
        };
    }
}
