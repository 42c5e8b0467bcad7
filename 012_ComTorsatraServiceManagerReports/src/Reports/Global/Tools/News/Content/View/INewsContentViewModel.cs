/*
 * Contract for the view model of one news content format. Init takes a NewsBean and the allowed
 * link types, SetData receives link data, and SetContent and GetContent pass content in and out as
 * INewsContent<LocalizedContent>.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View
{
    internal interface INewsContentViewModel<out T> : IContentViewModel<T> where T : LocalizedContentViewModel
    {
        NewsContentFormat NewsContentFormat { get; }
        string Caption { get; }
        void Init(NewsBean bean, IReadOnlyCollection<InternalLinkType> linkTypes);
        void SetData(InternalLinksData internalLinksData);

        void SetContent(INewsContent<LocalizedContent> newsContent);

        INewsContent<LocalizedContent> GetContent();
    }
}
