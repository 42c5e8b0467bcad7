/*
 * Per-language SMS text state: an optional template id, the placeholder tokens offered for
 * insertion, and character and SMS-part counts that are recomputed whenever the text changes.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	class LocalizedSmsMessageViewModel : LocalizedTextViewModel
	{
		string templateId;
		int charsCount;
		int smsCount;

		public LocalizedSmsMessageViewModel(bool templateIdEnabled)
		{
			TemplateIdEnabled = templateIdEnabled;
			Parameters = new[]
			             {
				             "%VerificationCode%",
				             "%SiteURL%",
				             "%SiteName%"
			             };
		}

		public bool TemplateIdEnabled { get; }

		public string TemplateId
		{
			get => templateId;
			set => SetPropertyValue(ref templateId, value);
		}

		public int CharsCount
		{
			get => charsCount;
			set => SetPropertyValue(ref charsCount, value);
		}

		public int SmsCount
		{
			get => smsCount;
			set => SetPropertyValue(ref smsCount, value);
		}

		/// <summary>
		/// The default language allows 160 characters per SMS, and every other language allows 70.
		/// </summary>
		public int MaxCharsCount => IsDefault
			                            ? 160
			                            : 70;

		public IReadOnlyList<string> Parameters { get; }

		protected override void OnTextChanged()
		{
			base.OnTextChanged();

			CharsCount = Text.Length;
			// Decimal division followed by ceiling rounds a partial part up. For example, 161
			// characters in the default language gives 2 parts, 140 characters in another language
			// gives 2, and empty text gives 0.
			SmsCount = (int) Math.Ceiling((decimal) CharsCount / MaxCharsCount);
		}
	}
}
