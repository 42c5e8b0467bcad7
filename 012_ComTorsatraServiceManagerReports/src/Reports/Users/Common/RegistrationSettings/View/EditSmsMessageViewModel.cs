/*
 * Holds the state of the SMS message editor. The constructor builds a multi-language SMS view
 * model, adds an entry per supplied language with the default language marked, and then loads the
 * existing messages keyed by language code. Validation passes only when at least one language has
 * text; otherwise it shows an error and returns false.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	class EditSmsMessageViewModel : SaveViewModel
	{
		public EditSmsMessageViewModel(IReadOnlyList<Language> languages, LanguageCode defaultLanguageCode,
		                               IEnumerable<SmsLocalizedText> messages,
		                               bool templateIdEnabled)
		{
			Messages = new MultiLanguageSmsMessageViewModel(templateIdEnabled);
			Messages.AddLocalizedContent(languages, defaultLanguageCode);
			// ToDictionary throws if two supplied messages share a language code.
			Messages.SetMessages(messages.ToDictionary(message => message.LanguageCode));
		}

		public string Title { get; set; }

		public MultiLanguageSmsMessageViewModel Messages { get; }

		public override bool Validate()
		{
			if (Messages.IsFilledAtLeastOneLanguage)
			{
				return true;
			}

			MessageHelper.ShowErrorMessage("Specify message for at least one language");
			return false;
		}

		protected override void Save()
		{
		}
	}
}
