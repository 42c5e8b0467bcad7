/*
 * Holds one language's editable HTML text and tracks whether that text has any non-blank content.
 * The constructor copies the language's code and name, creates an HtmlTextViewModel and subscribes
 * to its TextChanged event, so each edit recomputes IsFilled through the overridable SetIsFilled.
 * Text reads and writes the editor's TextWithHtmlEditorMode, while IsFilled is judged from the
 * editor's Text property.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
    internal class LocalizedTextViewModel : BaseValidateViewModel
    {
        #region private fields

        private bool isFilled;

        #endregion

        public LocalizedTextViewModel(Language language)
        {
            LanguageCode = language.Code;
            LanguageName = language.Name;

            HtmlTextViewModel = new HtmlTextViewModel();
            // Without this subscription IsFilled would keep its initial false after any edit.
            HtmlTextViewModel.TextChanged += OnTextChanged;
        }

        #region protected methods

        protected virtual void SetIsFilled()
        {
            // Whitespace-only text counts as empty, e.g. "   " gives false and "a" gives true.
            IsFilled = !string.IsNullOrWhiteSpace(HtmlTextViewModel.Text);
        }

        #endregion

        #region private methods

        private void OnTextChanged(string obj)
        {
            SetIsFilled();
        }

        #endregion

        #region properties

        public LanguageCode LanguageCode { get; }
        public string LanguageName { get; }
        public HtmlTextViewModel HtmlTextViewModel { get; }

        public bool IsFilled
        {
            get => isFilled;
            protected set => SetPropertyValue(ref isFilled, value);
        }

        public string Text
        {
            get => HtmlTextViewModel.TextWithHtmlEditorMode;
            set => HtmlTextViewModel.TextWithHtmlEditorMode = value;
        }

        #endregion
    }
}
