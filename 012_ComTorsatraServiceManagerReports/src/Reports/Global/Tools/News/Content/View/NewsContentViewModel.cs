/*
 * Base for each news content format's editor, holding one localized view model per language. Init
 * must come first: it stores the bean, fixes the format, adds the per-language view models and
 * initializes each of them. SetData and SetContent then fan out to those view models, and
 * GetLocalizedContent collects results only from the filled ones.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View
{
    internal abstract class NewsContentViewModel<T, V> : ContentViewModel<T>, INewsContentViewModel<T> where T : NewsLocalizedContentViewModel<V>
                                                                                                       where V : LocalizedContent
    {
        public abstract string Caption { get; }

        protected NewsBean Bean { get; private set; }

        public NewsContentFormat NewsContentFormat { get; private set; }


        public void Init(NewsBean bean, IReadOnlyCollection<InternalLinkType> linkTypes)
        {
            Bean = bean;

            NewsContentFormat = GetNewsContentFormat();

            AddLocalizedContent(bean.Languages, bean.DefaultLanguageCode);

            // The loop runs after AddLocalizedContent so that the view models it adds receive the
            // bean and link types.
            foreach (T viewModel in LocalizedContentViewModels)
                viewModel.Init(bean, linkTypes);
        }

        public void SetContent(INewsContent<LocalizedContent> newsContent)
        {
            // The cast throws InvalidCastException when the content does not implement
            // INewsContent of this editor's V, for example banner content handed to the text
            // editor.
            SetContent((INewsContent<V>)newsContent);
        }


        protected IReadOnlyList<V> GetLocalizedContent()
        {
            // Unfilled languages are dropped, so if no language is filled the result is an empty
            // list.
            return GetFilledLocalizedContentViewModels().Select(localizedContentViewModel => localizedContentViewModel.GetLocalizedContent()).ToList();
        }


        protected virtual void SetContent(INewsContent<V> newsContent)
        {
            // Hands the localized items and a per-item callback to the two-argument SetContent;
            // the callback loads one item into one view model.
            this.SetContent(newsContent.LocalizedContent, SetLocalizedNewsContent);
        }

        private static void SetLocalizedNewsContent(T localizedContentViewModel, V localizedNewsContent)
        {
            localizedContentViewModel.SetLocalizedContent(localizedNewsContent);
        }


        public void SetData(InternalLinksData internalLinksData)
        {
            foreach (T viewModel in LocalizedContentViewModels)
                viewModel.SetData(internalLinksData);
        }


        protected abstract NewsContentFormat GetNewsContentFormat();

        public abstract INewsContent<LocalizedContent> GetContent();
    }
}
