/*
 * Groups the per-language text contents of a news item and reports its format as Text, leaving
 * storage of the list to the NewsContent base.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text
{
    internal class TextNewsContent : NewsContent<LocalizedTextNewsContent>
    {
        public TextNewsContent(IReadOnlyList<LocalizedTextNewsContent> localizedContent)
            : base(localizedContent)
        {
        }


        public override NewsContentFormat ContentFormat
        {
            get { return NewsContentFormat.Text; }
        }
    }
}
