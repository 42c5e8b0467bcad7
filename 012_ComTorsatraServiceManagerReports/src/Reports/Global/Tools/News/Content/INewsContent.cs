/*
 * Declares the news content formats and a generic contract for a news item's content: its format
 * plus a read-only list of localized content of type T.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.Localization.Content.User;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.Tools.News;
using Action = Com.Torsatra.ServiceManager.TransportLayer.Systems.Localization.Content.Common.Action;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content
{
    /// <summary>
    /// Fixed values 0 to 4 keep each format's number stable. Banner is 0 and therefore the default.
    /// </summary>
    public enum NewsContentFormat
    {
        [EnumDescription("News ContentFormat Banner")]
        Banner = 0,
        [EnumDescription("News ContentFormat IconText")]
        IconText = 1,
        [EnumDescription("News ContentFormat OrientedBanner")]
        OrientedBanner = 2,
        [EnumDescription("News ContentFormat ShortFullText")]
        ShortFullText = 3,
        [EnumDescription("News ContentFormat Text")]
        Text = 4,
    }

    /// <summary>
    /// T is covariant, so content typed with a LocalizedContent subtype can be passed wherever
    /// INewsContent&lt;LocalizedContent&gt; is expected, such as INewsContentViewModel.SetContent.
    /// </summary>
    interface INewsContent<out T> where T : LocalizedContent
    {
        NewsContentFormat ContentFormat { get; }

        IReadOnlyList<T> LocalizedContent { get; }
    }

}
