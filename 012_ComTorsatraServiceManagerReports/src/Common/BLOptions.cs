/*
 * Turns the transport options record into a read-only set of defaults: country, language,
 * currency, wallet and face name, the GUIDs of message templates for password resets, email
 * confirmation, level changes, locking and tournament reminders, and an optional level-downgrade
 * rule. Every value is set once in the constructor. GUID fields go through
 * TLConverterBase.GetBaseGUID, and language and currency go through their Create extensions. The
 * downgrade rule needs a BLConstants instance to map its transport value.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLOptions
    {
        public BLBaseGUID DefaultCountryId { get; }
        public LanguageCode DefaultLanguageCode { get; }
        public CurrencyCode DefaultCurrencyCode { get; }
        public BLBaseGUID DefaultWalletId { get; }
        public string DefaultFaceName { get; }
        public BLBaseGUID ResetPlayerPasswordTemplateId { get; }
        public BLBaseGUID ResetWebmasterPasswordTemplateId { get; }
        public BLBaseGUID ResetAgentPasswordTemplateId { get; }
        public BLBaseGUID PlayerEmailConfirmationExistingPlayerTemplateId { get; }
        public BLBaseGUID PlayerEmailConfirmationNewPlayerTemplateId { get; }
        public BLBaseGUID PlayerCpLevelChangeTemplateId { get; }
        public BLBaseGUID PlayerLockedTemplateId { get; }
        public BLBaseGUID PlayerPasswordChangedTemplateId { get; }
        public BLBaseGUID TournamentParticipationReminderTemplateId { get; }

        public DowngradeLevelRule DowngradeLevelRule { get; }

        /// <summary>
        /// constants is read only when the transport carries a downgrade rule, where its
        /// DowngradeLevelRuleId is used to build the enum converter.
        /// </summary>
        public BLOptions(TOptions transport, BLConstants constants)
        {
            DefaultCountryId = TLConverterBase.GetBaseGUID(transport.defaultCountryId);
            // Create turns the transport language and currency values into the report-side
            // LanguageCode and CurrencyCode types.
            DefaultLanguageCode = transport.defaultLanguageCode.Create();
            DefaultCurrencyCode = transport.defaultCurrency.Create();
            DefaultWalletId = TLConverterBase.GetBaseGUID(transport.defaultWalletId);
            DefaultFaceName = transport.defaultFaceName;

            ResetPlayerPasswordTemplateId = TLConverterBase.GetBaseGUID(transport.resetPlayerPasswordTemplateId);
            ResetWebmasterPasswordTemplateId = TLConverterBase.GetBaseGUID(transport.resetWebmasterPasswordTemplateId);
            ResetAgentPasswordTemplateId = TLConverterBase.GetBaseGUID(transport.resetAgentPasswordTemplateId);
            PlayerEmailConfirmationExistingPlayerTemplateId = TLConverterBase
                .GetBaseGUID(transport.playerEmailConfirmationExistingPlayerTemplateId);
            PlayerEmailConfirmationNewPlayerTemplateId = TLConverterBase
                .GetBaseGUID(transport.playerEmailConfirmationNewPlayerTemplateId);
            PlayerLockedTemplateId = TLConverterBase.GetBaseGUID(transport.playerLockedTemplateId);
            PlayerPasswordChangedTemplateId = TLConverterBase.GetBaseGUID(transport.playerPasswordChangedTemplateId);
            PlayerCpLevelChangeTemplateId = TLConverterBase.GetBaseGUID(transport.playerCpLevelChangeTemplateId);
            TournamentParticipationReminderTemplateId = TLConverterBase
                .GetBaseGUID(transport.tournamentParticipationReminderTemplateId);

            // With no downgrade rule in the transport, DowngradeLevelRule keeps the default value
            // of its type, and neither the converter nor constants is used.
            if (transport.downgradeLevelRule != null)
            {
                // A converter is built on each construction from the constant's identifier and
                // maps the transport rule onto a DowngradeLevelRule value.
                DowngradeLevelRule = new DowngradeLevelRuleEnumConverter(constants.DowngradeLevelRuleId)
                    .CreateEnum(transport.downgradeLevelRule);
            }
        }
    }
}
