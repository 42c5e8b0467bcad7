/*
 * Wraps the server calls that read and adjust a player's wallets, balances and points, each
 * returned as a task that the caller awaits. Every method packs its arguments into an object array
 * in the positional order the method id expects, converting ids and money with TLConverter or a
 * transport-building args object. The last argument names the result types the reply is read into.
 * The server comes from the constructor and is kept by BaseRepository.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common
{
    internal class PlayerCashierRepository : BaseRepository
    {
        public PlayerCashierRepository(IServer server) : base(server) { }

        /// <summary>
        /// The external and general wallet queries differ only in method id; both read the reply as
        /// BLUserWallets.
        /// </summary>
        public Task<AsyncCallEventArgs> GetPlayerVisibleExternalWallets(BLBaseGUID userId)
            => SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_PLAYER_VISIBLE_EXTERNAL_WALLETS, server, new object[] {userId},
                typeof(BLUserWallets));

        public Task<AsyncCallEventArgs> GetPlayerVisibleGeneralWallets(BLBaseGUID userId)
            => SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_PLAYER_VISIBLE_GENERAL_WALLETS, server, new object[] {userId},
                typeof(BLUserWallets));

        /// <summary>
        /// The wallet id goes first and the converted player id array second; the argument order is
        /// positional.
        /// </summary>
        public Task<AsyncCallEventArgs> LoadUserBalance(BLBaseGUID walletId, IReadOnlyList<BLBaseGUID> userIds)
            => SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_PLAYERS_BALANCES, server,
                new object[]
                {
                    walletId,
                    TLConverter.PrepareGuidArray(userIds)
                },
                typeof(BLPlayerBalance));

        /// <summary>
        /// Four result types are listed, so the reply can carry adjustment records and refreshed
        /// player summaries together.
        /// </summary>
        public Task<AsyncCallEventArgs> SetCashAdjustment(Money amount, IReadOnlyList<BLBaseGUID> playerIds, string comment)
            => SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_PLAYER_CASH_ADJUSTMENT, server, new object[]
                {
                    new BLSetPlayerCashAdjustmentArgs(amount, comment, playerIds).CreateTransport()
                },
                new[] { typeof(BLAccBalanceAdjustment), typeof(BLPlayerCashAdjustment), typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) });

        /// <summary>
        /// SetTokensAdjustmentArgs takes (amount, playerIds, comment), while the cash args above
        /// take (amount, comment, playerIds); keep each order when editing.
        /// </summary>
        public Task<AsyncCallEventArgs> SetTokensAdjustment(Money amount, IReadOnlyList<BLBaseGUID> playerIds, string comment)
            => SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_TOKENS_ADJUSTMENT, server, new object[]
                {
                    new SetTokensAdjustmentArgs(amount, playerIds, comment).CreateTransport()
                },
                new[] { typeof(BLAccBalanceAdjustment), typeof(BLPlayerCashAdjustment), typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) });

        /// <summary>
        /// The caller builds the bonus args; the result types are passed as a List&lt;Type&gt;
        /// rather than an array.
        /// </summary>
        public Task<AsyncCallEventArgs> SetBonusAdjustment(BLSetPlayerBonusAdjustmentArgs args)
          => SimplifiedServiceCall.AsyncCallTask(
              MethodIdCM.SET_PLAYER_BONUS_ADJUSTMENT, server,
              new object[] { args.CreateTransport() },
              new List<Type> { typeof(BLAccBonusAdjustments), typeof(BLPlayerBonusAdjustment), typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) });

        /// <summary>
        /// Sends the converted user ids, the wallet type, the converted amount and the comment in
        /// that order; the reply is read as BLPlayerWallet.
        /// </summary>
        public Task<AsyncCallEventArgs> ResetWallets(IReadOnlyList<BLBaseGUID> userIds, BLBaseGUID walletType,
                                                     Money amount, string comment)
            => SimplifiedServiceCall.AsyncCallTask(MethodIdCM.RESET_PLAYER_WALLETS, server,
                new object[] {
                    TLConverter.PrepareGuidArray(userIds), 
                    walletType, 
                    TLConverter.PrepareMoney(amount), 
                    comment
                },
                typeof(BLPlayerWallet));

        /// <summary>
        /// The (Type)null cast picks the single-Type overload; a bare null would match more than
        /// one overload. No result type is named.
        /// </summary>
        public Task<AsyncCallEventArgs> SetCompPointsAdjustment(BLSetPlayerCompPointsAdjustmentArgs args)
            => SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_COMP_POINTS_ADJUSTMENT, server, new object[]
                {
                    args.CreateTransport()
                }, (Type)null);

        /// <summary>
        /// Same shape as the comp points call: one transport argument and no result type.
        /// </summary>
        public Task<AsyncCallEventArgs> SetTournamentMoneyAdjustment(BLSetPlayerTournamentMoneyAdjustmentArgs args)
            => SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.ADJUST_TOURNAMENT_MONEY, server, new object[]
                {
                    args.CreateTransport()
                }, (Type)null);
    }
}
