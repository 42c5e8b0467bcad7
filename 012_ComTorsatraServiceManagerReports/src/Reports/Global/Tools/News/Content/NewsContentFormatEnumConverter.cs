/*
 * Maps each NewsContentFormat value to a GUID from the ContentFormats object it is given, so the
 * ids come from that object rather than being fixed in this class.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content
{
    internal class NewsContentFormatEnumConverter : GuidEnumConverter<NewsContentFormat>
    {
        /// <summary>
        /// Five formats are mapped, and a format missing from this dictionary cannot be converted
        /// by this instance.
        /// </summary>
        public NewsContentFormatEnumConverter(ContentFormats newsContentFormatIds) : base(
            new Dictionary<NewsContentFormat, BLBaseGUID>
            {
                { NewsContentFormat.Banner, newsContentFormatIds.Banner },
                { NewsContentFormat.IconText, newsContentFormatIds.IconText },
                { NewsContentFormat.OrientedBanner, newsContentFormatIds.OrientedBanner },
                { NewsContentFormat.ShortFullText, newsContentFormatIds.ShortFullText },
                { NewsContentFormat.Text, newsContentFormatIds.Text }
            })
        {
        }
    }
}
