/*
 * Turns a TextBlock into an editable view model with an enabled flag and a multi-language HTML
 * text editor, and builds a TextBlock again from the edited state.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page.View
{
    internal class TextBlockViewModel : BaseViewModel
    {
        public TextBlockViewModel(TextBlock textBlock, SessionContext context)
        {
            IsEnabled = textBlock.IsEnabled;
            Text = new MultiLanguageHtmlTextViewModel();
            IReadOnlyList<Language> languages = context.SessionData.Languages;
            LanguageCode defaultLanguageCode = context.SessionData.Options.DefaultLanguageCode;
            // The session's languages and default language are handed to the editor before the
            // block's stored texts are applied.
            Text.AddLocalizedContent(languages, defaultLanguageCode);
            Text.SetContent(textBlock.LocalizedTexts);
        }

        /// <summary>
        /// Builds a new TextBlock on each call from the current flag and editor content; this view
        /// model keeps no reference to the source block.
        /// </summary>
        public TextBlock GetTextBlock() => new TextBlock(IsEnabled, Text.GetContent());

        public bool IsEnabled
        {
            get => isEnabled;
            set => SetPropertyValue(ref isEnabled, value);
        }

        public MultiLanguageHtmlTextViewModel Text { get; }
        private bool isEnabled;
    }
}
