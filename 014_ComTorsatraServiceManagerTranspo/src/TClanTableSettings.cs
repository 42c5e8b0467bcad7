/*
 * Full settings of one clan table: access and rake rule ids with their names, timing values,
 * stakes and ante, buy-in bounds, seats, wallet, chat and blind options, and the creator with the
 * creation and expiration dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanTableSettings : TIdentifiableTransportObject
    {
        public TGuid accessRuleId;
        public string accessRuleName;
        /// <summary>
        /// Unlike TGameSpeed's int fields named in seconds, these three timing values are long and
        /// carry no unit in their names.
        /// </summary>
        public long actionTimeout;
        public long additionalTimeBank;
        public TMoney ante;
        public TGuid blindPosition;
        public TGuid chatAccessibility;
        public string clanName;
        public System.DateTime? creationDate;
        public TInitiator creator;
        public bool disconnectionProtection;
        public System.DateTime? expirationDate;
        public string gameName;
        public TMoney highStake;
        public long initialTimeBank;
        public TMoney lowStake;
        public int maxBuyIn;
        public int minBuyIn;
        public string name;
        public bool opened;
        /// <summary>
        /// password is a string here, while TClanGameTemplate only holds a bool for it.
        /// </summary>
        public string password;
        public TGuid rakeStructureId;
        public string rakeStructureName;
        public int seats;
        public TGuid wallet;
    }
}
