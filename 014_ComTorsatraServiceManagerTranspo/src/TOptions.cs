/*
 * Global default options: country, currency, face name, language and wallet, a downgrade level
 * rule guid, and template guids for player, agent and webmaster password resets, new and existing
 * player email confirmation, player lock, password change, player Cp level change and tournament
 * participation reminders.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TOptions : TBaseTransportObject {
        public TGuid defaultCountryId;
        public TCurrencyCode defaultCurrency;
        public string defaultFaceName;
        public TLangCode defaultLanguageCode;
        public TGuid defaultWalletId;
        public TGuid downgradeLevelRule;
        public TGuid playerCpLevelChangeTemplateId;
        public TGuid playerEmailConfirmationExistingPlayerTemplateId;
        public TGuid playerEmailConfirmationNewPlayerTemplateId;
        public TGuid playerLockedTemplateId;
        public TGuid playerPasswordChangedTemplateId;
        public TGuid resetAgentPasswordTemplateId;
        public TGuid resetPlayerPasswordTemplateId;
        public TGuid resetWebmasterPasswordTemplateId;
        public TGuid tournamentParticipationReminderTemplateId;
        
        public TOptions() {
        }
    }
}
