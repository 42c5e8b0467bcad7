/*
 * Immutable holder pairing an SMS text with its language and template id, with all three values
 * fixed in the constructor.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    public class SmsLocalizedText
    {
        public SmsLocalizedText(LanguageCode languageCode, string templateId, string value)
        {
            LanguageCode = languageCode;
            TemplateId = templateId;
            Value = value;
        }

        public LanguageCode LanguageCode { get; }
        public string TemplateId { get; }
        public string Value { get; }
    }
}
