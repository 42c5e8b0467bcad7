/*
 * Edits one language's text for a news item through an HTML text parameters view model. Parameter
 * tags come from the bean in Init. Loading and saving both go through the editor-mode text, and
 * the filled state follows each text change.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html.Parameters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.View
{
    internal class TextNewsLocalizedContentViewModel : NewsLocalizedContentViewModel<LocalizedTextNewsContent>
    {
        public TextNewsLocalizedContentViewModel(HtmlTextParametersViewModel textViewModel)
        {
            TextViewModel = textViewModel;

            TextViewModel.TextChanged += OnTextChanged;
        }


        private void OnTextChanged(string text)
        {
            // Whitespace-only text such as "   " counts as empty, so it leaves IsFilled false.
            IsFilled = !string.IsNullOrWhiteSpace(text);
        }


        public HtmlTextParametersViewModel TextViewModel { get; }

        private string Text
        {
            get { return TextViewModel.TextWithHtmlEditorMode; }
            set { TextViewModel.TextWithHtmlEditorMode = value; }
        }


        public override void Init(NewsBean bean, IReadOnlyCollection<InternalLinkType> linkTypes)
        {
            // Each call appends the tags without clearing Parameters first, so a second call lists
            // every tag again.
            foreach (string tag in bean.NewsTextParameters.Select(parameter => parameter.Tag))
                TextViewModel.Parameters.Add(tag);
        }

        public override void SetData(InternalLinksData internalLinksData)
        {
        }

        public override void SetLocalizedContent(LocalizedTextNewsContent localizedNewsContent)
        {
            Text = localizedNewsContent.Text;
        }

        public override LocalizedTextNewsContent GetLocalizedContent()
        {
            // Links are not carried over: the new object starts with an empty link list.
            return new LocalizedTextNewsContent(LanguageCode, Text);
        }
    }
}
