/*
 * One poker table as played: a name and TGuids for table, settings, fantasy, royalty, scoring and
 * share types, stakes, ante and boot, pot and rake, a hand count, optional start and finish dates,
 * and creator, owner and closer as TInitiator.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTable : TIdentifiableTransportObject
    {
        public TMoney allInCashout;
        public TMoney ante;
        /// <summary>
        /// Named attributesArray here, where TPokerSession and TPokerTableGroupSettings use
        /// attributes.
        /// </summary>
        public TGuid[] attributesArray;
        public TMoney boot;
        public TInitiator closer;
        public TInitiator creator;
        public TGuid fantasyType;
        public DateTime? finishDate;
        public string gameName;
        public int hands;
        public TMoney highStake;
        public string jackpotName;
        public TMoney lowStake;
        public string name;
        public TInitiator owner;
        public TMoney pointScore;
        public TMoney pot;
        public TMoney rake;
        public TGuid royaltyType;
        public TGuid scoringType;
        public int seats;
        public TGuid settingsId;
        public TGuid shareType;
        public DateTime? startDate;
        public TGuid tableId;
        public bool tableSettingActive;
        public string[] tags;
    }
}
