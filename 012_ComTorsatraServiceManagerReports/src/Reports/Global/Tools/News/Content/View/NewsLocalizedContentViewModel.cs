/*
 * Contract for one language's editor within a news content format, typed by the localized content
 * V it loads and produces. NewsContentViewModel calls Init on each editor during its own Init;
 * SetLocalizedContent and GetLocalizedContent form the load and save pair.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View
{
    internal abstract class NewsLocalizedContentViewModel<V> : LocalizedContentViewModel
    {
        public abstract void Init(NewsBean bean, IReadOnlyCollection<InternalLinkType> linkTypes);


        public abstract void SetData(InternalLinksData internalLinksData);


        public abstract void SetLocalizedContent(V localizedNewsContent);


        public abstract V GetLocalizedContent();
    }
}
