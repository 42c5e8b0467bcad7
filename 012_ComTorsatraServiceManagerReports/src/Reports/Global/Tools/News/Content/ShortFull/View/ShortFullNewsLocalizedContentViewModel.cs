/*
 * Edits one language's short and full text through two HTML text editor view models, which hold
 * the text instead of this class. Only the short editor's TextChanged is watched, so IsFilled
 * depends on the short text alone. Init copies the bean's text parameter tags into both editors.
 * SetLocalizedContent fills the editors, and GetLocalizedContent reads them back into a new domain
 * object.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html.Parameters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull.View
{
    internal class ShortFullNewsLocalizedContentViewModel : NewsLocalizedContentViewModel<LocalizedShortFullNewsContent>
    {
        public ShortFullNewsLocalizedContentViewModel(
            HtmlTextParametersViewModel shortTextViewModel,
            HtmlTextParametersViewModel fullTextViewModel)
        {
            ShortTextViewModel = shortTextViewModel;
            ShortTextViewModel.TextChanged += OnShortTextChanged;
            
            FullTextViewModel = fullTextViewModel;
        }

        private void OnShortTextChanged(string text)
        {
            IsFilled = !string.IsNullOrWhiteSpace(text);
        }

        public HtmlTextParametersViewModel ShortTextViewModel { get; }

        public HtmlTextParametersViewModel FullTextViewModel { get; }

        private string ShortText
        {
            get => ShortTextViewModel.TextWithHtmlEditorMode;
            set => ShortTextViewModel.TextWithHtmlEditorMode = value;
        }
        
        private string FullText
        {
            get => FullTextViewModel.TextWithHtmlEditorMode;
            set => FullTextViewModel.TextWithHtmlEditorMode = value;
        }
        
        public override void Init(NewsBean bean, IReadOnlyCollection<InternalLinkType> linkTypes)
        {
            var parameters = bean.NewsTextParameters.Select(parameter => parameter.Tag);
            foreach (string parameter in parameters)
            {
                // Each tag goes into both editors, so either text can use the same parameters.
                ShortTextViewModel.Parameters.Add(parameter);
                FullTextViewModel.Parameters.Add(parameter);
            }
        }

        public override void SetData(InternalLinksData internalLinksData)
        {
        }

        public override void SetLocalizedContent(LocalizedShortFullNewsContent localizedNewsContent)
        {
            // Only the texts are loaded; the content's link lists are not read here.
            ShortText = localizedNewsContent.ShortText;
            FullText = localizedNewsContent.FullText;
        }

        public override LocalizedShortFullNewsContent GetLocalizedContent()
        {
            // Only the texts are carried, so the returned object starts with empty ShortTextLinks
            // and FullTextLinks. A null short text makes the constructor throw
            // ArgumentNullException.
            return new LocalizedShortFullNewsContent(LanguageCode, ShortText)
            {
                FullText = FullText
            };
        }
    }
}
