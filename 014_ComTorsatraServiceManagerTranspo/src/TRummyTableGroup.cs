/*
 * Editable settings for a group of rummy tables: buy-in bounds, stake, pot and rake, Int64 timing
 * values, access rules given by id with display names beside them, localized names and tags.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyTableGroup : TIdentifiableTransportObject
    {
        public TGuid accessRule;
        public string accessRuleName;
        /// <summary>
        /// The three timing fields are Int64 and carry no unit in their type, so callers must agree
        /// on one.
        /// </summary>
        public Int64 actionTimeout;
        public bool active;
        public Int64 additionalTimeBank;
        public TGuid chatAccessibility;
        public bool disconnectionProtection;
        public TMoney fee;
        public string gameName;
        public bool hideIfPlayerDoesntPassRule;
        public Int64 initialTimeBank;
        public TMoney maxBuyIn;
        public TMoney minBuyIn;
        public TLocalizedString[] names;
        public string password;
        public TMoney pot;
        public TMoney rake;
        public TGuid reconnectionAccessRule;
        public string reconnectionAccessRuleName;
        public int scoreLimit;
        public int seats;
        public TGuid shareType;
        public TMoney stake;
        public string[] tags;
    }
}
