/*
 * Turns one action row of a hand history into display values. It looks up the action's
 * configuration, converts chip amounts into chips and blinds, and derives flags for graying,
 * aggression, exit, kick, ban and disconnect by comparing the cell's action and ban identifiers
 * with the supplied type sets.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    class ActionCellViewModel : CellViewModel
    {
        public ActionCellViewModel(Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells.BLActionCell cell, decimal blind,
            BLBanTypes banTypes, BLHandHistoryActionType actionTypes, IReadOnlyDictionary<BLBaseGUID, BLHandHistoryActionTypeConfig> configs) : base(cell)
        {
            // The indexer throws KeyNotFoundException when configs has no entry for the cell's
            // action type, so every action type that reaches this constructor must be configured.
            BLHandHistoryActionTypeConfig config = configs[cell.ActionType];

            ActionNumber = cell.ActionNumber;
            Name = new ActionName(config);
            Grayed = actionTypes.UncalledBet.Equals(cell.ActionType);
            Amount = new Amount(cell.Amount, blind);
            Dead = new Amount(cell.Dead, blind);
            NumberOfCards = cell.NumberOfCards;
            AllInType = cell.AllInType;

            Aggressive = config.Aggressive;
            Exit = config.Exit;
            Kicked = banTypes.KickFromTournament.Equals(cell.BanType);
            // Two ban kinds count as banned here, while a tournament kick sets Kicked instead.
            Banned = banTypes.BanOnTable.Equals(cell.BanType) || banTypes.BanInTournament.Equals(cell.BanType);
            Disconnect = actionTypes.AllInDP.Equals(cell.ActionType);
        }

        /// <summary>
        /// This is the only settable property, and the constructor leaves it at zero.
        /// </summary>
        public int Indent { get; set; }
        public int? ActionNumber { get; }
        public ActionName Name { get; }
        public bool Grayed { get; }
        public Amount Amount { get; }
        public Amount Dead { get; }
        public int? NumberOfCards { get; }
        public string AllInType { get; }

        public bool Aggressive { get; }
        public bool Exit { get; }
        public bool Kicked { get; }
        public bool Banned { get; }
        public bool Disconnect { get; }
    }
}
