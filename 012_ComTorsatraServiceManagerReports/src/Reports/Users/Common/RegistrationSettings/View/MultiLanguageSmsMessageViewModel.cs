/*
 * Specialises the multi-language text view model so that each language entry is an SMS view model
 * sharing one template-id setting. SetMessages copies the stored template id and text onto the
 * matching entries and then re-sorts them. GetMessages gathers back every entry that has text or a
 * template id.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	class MultiLanguageSmsMessageViewModel : MultiLanguageTextViewModel
	{
		readonly bool templateIdEnabled;

		public MultiLanguageSmsMessageViewModel(bool templateIdEnabled)
		{
			this.templateIdEnabled = templateIdEnabled;
		}

		public void SetMessages(IReadOnlyDictionary<LanguageCode, SmsLocalizedText> texts)
		{
			// Cast throws for any entry not produced by CreateLocalizedContentViewModel. Languages
			// without a stored message keep their current values.
			foreach (var vm in LocalizedContentViewModels.Cast<LocalizedSmsMessageViewModel>())
			{
				var languageCode = vm.LanguageCode;

				if (texts.ContainsKey(languageCode))
				{
					var message = texts[languageCode];
					vm.TemplateId = message.TemplateId;
					vm.Text = message.Value;
				}
			}

			SortContentViewModels();
		}

		public SmsLocalizedText[] GetMessages()
		{
			return LocalizedContentViewModels.Cast<LocalizedSmsMessageViewModel>()
			                                 .Where(vm => vm.IsFilled || !string.IsNullOrEmpty(vm.TemplateId))
			                                 .Select(vm => new SmsLocalizedText(vm.LanguageCode, vm.TemplateId, vm.Text))
			                                 .ToArray();
		}

		protected override LocalizedTextViewModel CreateLocalizedContentViewModel()
		{
			return new LocalizedSmsMessageViewModel(templateIdEnabled);
		}
	}
}
