/*
 * Denial message text for one language, convertible to and from transport. Text starts as an empty
 * string, and a null or empty transported text leaves it that way, so it stays non-null unless
 * null is assigned through the setter. The language comes from the transport's language field.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class BLUserAccessRuleDenialMessage : ITransportable<TUserAccessRuleDenialMessage>
    {
        public string Text { get; set; } = string.Empty;

        public BLUserAccessRuleDenialMessage(LanguageCode languageCode)
        {
            LanguageCode = languageCode;
        }

        public BLUserAccessRuleDenialMessage(TUserAccessRuleDenialMessage transport, IServer server)
        {
            LanguageCode = transport.language.Create();
            if (!string.IsNullOrEmpty(transport.text))
            {
                Text = transport.text;
            }
        }

        public LanguageCode LanguageCode { get; }

        /// <summary>
        /// Sends Text unchanged, including the empty string held by messages added as language
        /// defaults.
        /// </summary>
        public TUserAccessRuleDenialMessage CreateTransport()
        {
            return new TUserAccessRuleDenialMessage
                {
                    language = LanguageCode.ConvertToTransport(),
                    text = Text
                };
        }
    }
}
