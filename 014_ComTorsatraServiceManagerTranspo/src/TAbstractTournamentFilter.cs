/*
 * Holds tournament search criteria as public fields on top of TBaseFilter, and
 * TAbstractTournamentHistoryFilter builds on it. Money criteria use TDecimalRange, counts use
 * TLongRange and dates use TDateRange. Single-choice categories are one TGuid, and multi-choice
 * ones are arrays. No field has an initializer, so any reference field left unset stays null.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractTournamentFilter
        : TBaseFilter
    {
        // filter parameters
        public TDecimalRange addonCost;

        public TDecimalRange addonFee;
        public TDecimalRange addonPrizeFee;

        /// <summary>
        /// Filtering takes TAttributeState entries here, while the tournament history record keeps
        /// its attributes as plain TGuid values.
        /// </summary>
        public TAttributeState[] attributes;
        public String bountyJpName;
        public TDecimalRange buyInBountyJpFee;
        public TDecimalRange buyInCost;
        public TDecimalRange buyInFee;
        public TDecimalRange buyInPrizeFee;
        public String caption;
        public TDateRange creationDate;
        public TDateRange finishDate;

        public String[] gameNames;
        public TDecimalRange guaranteedPrize;
        public TDecimalRange knockoutBounty;

        public TLongRange playersCount;
        public TDecimalRange rebuyCost;
        public TDecimalRange rebuyFee;
        public TDecimalRange rebuyPrizeFee;

        public TLongRange registeredPlayers;
        public TDateRange registrationStart;
        public TGuid scheduleType;

        public TGuid[] shareTypes;
        public TDateRange startDate;
        public TGuid tournamentSettingsGuid;
        public TGuid tourneyType;
        public TGuid[] walletsForCashPockets;
        public TGuid[] walletsForTmPockets;
    }
}
