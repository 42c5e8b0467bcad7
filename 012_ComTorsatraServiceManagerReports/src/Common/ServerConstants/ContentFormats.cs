/*
 * Converts the five content format ids of a TContentFormats transport object into BLBaseGUID
 * properties, each built with 0 as its first argument and fixed once the constructor returns.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ContentFormats
    {
        public ContentFormats(TContentFormats contentFormats)
        {
            Banner = new BLBaseGUID(0, contentFormats.BANNER);
            IconText = new BLBaseGUID(0, contentFormats.ICON_TEXT);
            OrientedBanner = new BLBaseGUID(0, contentFormats.ORIENTED_BANNER);
            // Property names are the transport names in Pascal case, for example SHORT_FULL_TEXT
            // becomes ShortFullText.
            ShortFullText = new BLBaseGUID(0, contentFormats.SHORT_FULL_TEXT);
            Text = new BLBaseGUID(0, contentFormats.TEXT);
        }

        public BLBaseGUID Banner { get; }

        public BLBaseGUID IconText { get; }

        public BLBaseGUID OrientedBanner { get; }

        public BLBaseGUID ShortFullText { get; }

        public BLBaseGUID Text { get; }
    }
}
