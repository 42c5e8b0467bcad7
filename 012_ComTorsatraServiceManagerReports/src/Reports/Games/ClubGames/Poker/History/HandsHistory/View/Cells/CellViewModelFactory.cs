/*
 * Turns business-layer hand-history cells into view models by testing each cell's runtime type in
 * a fixed order and returning the first match, or a plain CellViewModel when none fits. Server
 * constants, action type configs and the format provider are read once from the session when the
 * factory is built. Blind, WalletId and IsTournament are read on every Create call, so callers set
 * them before creating a row's cells. Multi-row cells call back into this same factory for their
 * subcells, so nested cells share those settings.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using BLC = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class CellViewModelFactory
    {
        /// <summary>
        /// Copied from the session once in the constructor and passed unchanged into the cell view
        /// models that need them.
        /// </summary>
        private readonly IFormatProvider formatProvider;
        private readonly ServerConstants.BLBanTypes banTypes;
        private readonly ServerConstants.BLBanStatuses banStatuses;
        private readonly ServerConstants.BLCaptchaResults captchaResults;
        private readonly ServerConstants.BLHandHistoryActionType actionTypes;
        private readonly IReadOnlyDictionary<BLBaseGUID, BLHandHistoryActionTypeConfig> actionConfigs;

        public CellViewModelFactory(SessionContext sessionContext)
        {
            var sessionData = sessionContext.SessionData;

            formatProvider = sessionData.ServerFormatProvider;
            actionConfigs = sessionData.HistoryActionTypes;

            var serverConstants = sessionData.Constants;

            banTypes = serverConstants.BanTypes;
            banStatuses = serverConstants.BanStatuses;
            captchaResults = serverConstants.CaptchaResults;
            actionTypes = serverConstants.HandHistoryActionType;
        }

        public decimal Blind { get; set; }
        public BLBaseGUID WalletId { get; set; }
        public bool IsTournament { get; set; }

        /// <summary>
        /// Wallet used for money amounts: null in tournaments, so amount cells get no wallet there,
        /// while jackpot win cells still receive WalletId directly.
        /// </summary>
        private BLBaseGUID AmountWalletId
        {
            get { return IsTournament ? null : WalletId; }
        }

        /// <summary>
        /// The order of the tests matters. Rake, jackpot fee, net result and wasted win cells are
        /// passed on as BLAmountCell, and round number and net points cells reach
        /// IntegerCellViewModel through its BLIntegerCell constructor. These checks must stay above
        /// the BLAmountCell and BLIntegerCell ones, or those cells would fall into the general
        /// branches.
        /// </summary>
        public CellViewModel Create(BLC.BLCell cell)
        {
            if (cell is BLC.BLCompPointsCell compPointsCell)
            {
                return new CompPointsCellViewModel(compPointsCell);
            }
            if (cell is BLC.BLRakeCell rakeCell)
            {
                return new RakeCellViewModel(rakeCell, Blind, AmountWalletId, formatProvider);
            }
            if (cell is BLC.BLJackpotFeeCell jackpotFeeCell)
            {
                // Jackpot fee cells reuse the rake view model, so they are shown the same way as
                // rake.
                return new RakeCellViewModel(jackpotFeeCell, Blind, AmountWalletId, formatProvider);
            }
            if (cell is BLC.BLNetResultCell netResultCell)
            {
                return new NetResultCellViewModel(netResultCell, Blind, AmountWalletId, formatProvider);
            }
            if (cell is BLC.AiCCell aicCell)
            {
                return new AiCCellViewModel(aicCell, Blind, AmountWalletId, formatProvider);
            }
            if (cell is BLC.WastedWinCell wastedWinCell)
            {
                return new WastedWinCellViewModel(wastedWinCell, Blind, AmountWalletId, formatProvider);
            }
            if (cell is BLC.JackpotWinCell jackpotWinCell)
            {
                return new JackpotWinCellViewModel(jackpotWinCell, WalletId, formatProvider);
            }
            if (cell is BLC.BLAmountCell amountCell)
            {
                return new AmountCellViewModel(amountCell, Blind, AmountWalletId, formatProvider);
            }
            if (cell is BLC.BLPlayerInfoCell playerInfoCell)
            {
                return new PlayerInfoCellViewModel(playerInfoCell, captchaResults, banTypes, banStatuses);
            }
            if (cell is BLC.BLCardCombinationCell cardCombinationCell)
            {
                return new CardCombinationCellViewModel(cardCombinationCell);
            }
            if (cell is BLC.BLCardsCell cardsCell)
            {
                // Discarded cards get the same view model type and are told apart only by this
                // flag.
                return new CardsCellViewModel(cardsCell, cell is BLC.BLDiscardedCardsCell);
            }
            if (cell is BLC.BLMultiRowCell multiRowCell)
            {
                // Passing the factory lets the multi-row view model build each subcell with this
                // same method and the same Blind and wallet settings.
                return new MultiRowCellViewModel(multiRowCell, this);
            }
            if (cell is BLC.BLActionCell actionCell)
            {
                return new ActionCellViewModel(actionCell, Blind, banTypes, actionTypes, actionConfigs);
            }
            if (cell is BLC.BLBalanceCell balanceCell)
            {
                return new BalanceCellViewModel(balanceCell, AmountWalletId, formatProvider, Blind);
            }
            if (cell is BLC.BLNetPointsCell netPointsCell)
            {
                return new NetPointsCellViewModel(netPointsCell);
            }
            if (cell is BLC.BLRoundNumberCell roundNumberCell)
            {
                return new RoundNumberCellViewModel(roundNumberCell);
            }
            if (cell is BLC.BLIntegerCell integerCell)
            {
                return new IntegerCellViewModel(integerCell);
            }
            if (cell is BLC.BLPlayerPositionCell positionCell)
            {
                return new PositionCellViewModel(positionCell);
            }
            if (cell is BLC.BLPlayerNotesCell notesCell)
            {
                return new NotesCellViewModel(notesCell);
            }

            // Any cell that matches none of the tests above, null included, gets the base view
            // model.
            return new CellViewModel(cell);
        }
    }
}
