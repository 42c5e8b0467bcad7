/*
 * Text news content that also carries a single icon type shared by all its language entries, and
 * reports its format as IconText; the per-language entries come from the TextNewsContent base.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText
{
    internal class IconTextNewsContent : TextNewsContent
    {
        public IconTextNewsContent(NewsIconType newsIconCode, IReadOnlyList<LocalizedTextNewsContent> localizedTextNewsContents) : base(localizedTextNewsContents)
        {
            NewsIconCode = newsIconCode;
        }

        public NewsIconType NewsIconCode { get; }

        public override NewsContentFormat ContentFormat => NewsContentFormat.IconText;
    }
}
