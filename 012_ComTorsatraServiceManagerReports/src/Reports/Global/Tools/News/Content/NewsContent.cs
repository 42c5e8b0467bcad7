/*
 * Base for news content of every format. It wraps the per-language entries in a
 * MultiLanguageContent and exposes them again as a read-only list, while each subclass states its
 * own format.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content
{
    internal abstract class NewsContent<T> : INewsContent<T> where T : LocalizedContent
    {
        private readonly MultiLanguageContent<T> content;

        public abstract NewsContentFormat ContentFormat { get; }

        protected NewsContent(IReadOnlyList<T> localizedContent)
        {
            content = new MultiLanguageContent<T>(localizedContent);
        }

        public IReadOnlyList<T> LocalizedContent => content.LocalizedContent;
    }
}
