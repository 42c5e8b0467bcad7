/*
 * Backs a window for editing one message in several languages. The view model builds a
 * multi-language text model from the language list and the default language, then preloads the
 * given messages. Validation fails with an error dialog until at least one language has text. The
 * window only hands its view model to the base window and loads its markup.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
    class EditPromptMessageViewModel : SaveViewModel
    {
        public EditPromptMessageViewModel(
            IReadOnlyList<Language> languages,
            LanguageCode defaultLanguageId,
            IReadOnlyDictionary<LanguageCode, string> messages)

        {
            // Languages are registered before the content is set.
            Messages = new MultiLanguageHtmlTextViewModel();
            Messages.AddLocalizedContent(languages, defaultLanguageId);
            Messages.SetContent(messages);
        }

        public string Title { get; set; }

        public MultiLanguageHtmlTextViewModel Messages { get; }

        /// <summary>
        /// Shows an error dialog and returns false when no language has text; otherwise returns
        /// true.
        /// </summary>
        public override bool Validate()
        {
            if (!Messages.IsFilledAtLeastOneLanguage)
            {
                MessageHelper.ShowErrorMessage("Specify message for at least one language");
                return false;
            }

            return true;
        }

        protected override void Save()
        {
        }
    }

    /// <summary>
    /// Interaction logic for EditPromptMessageWindow.xaml
    /// </summary>
    internal partial class EditPromptMessageWindow : BaseWindow
    {
        /// <summary>
        /// The view model goes to the base window before the markup is initialized.
        /// </summary>
        public EditPromptMessageWindow(EditPromptMessageViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
