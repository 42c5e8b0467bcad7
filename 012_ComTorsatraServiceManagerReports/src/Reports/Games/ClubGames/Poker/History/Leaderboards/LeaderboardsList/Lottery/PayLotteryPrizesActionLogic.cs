/*
 * Connects one leaderboard's lottery to a PayLotteryPrizesBean that a PayLotteryPrizesForm works
 * with. The constructor puts the leaderboard name, availability and the private request methods
 * into the bean. Call opens the form and starts loading lottery info. Each request is an async
 * server call keyed by leaderboardId. Its completion stores the first returned object in the bean
 * and passes the success flag to the bean's matching On… callback. Loading and adding replace
 * LotteryInfoForDrawing as a whole, while updating and deleting patch its tickets in place, so
 * they depend on an earlier load.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery {
    internal class PayLotteryPrizesActionLogic {
        private readonly PayLotteryPrizesBean bean;
        private readonly IServer server;
        private readonly BLBaseGUID leaderboardId;

        /// <summary>
        /// The id and server are captured once; every later request reuses them.
        /// </summary>
        public PayLotteryPrizesActionLogic(ContestReport contestReport) {
            leaderboardId = contestReport.Guid;
            server = contestReport.Server;

            bean = new PayLotteryPrizesBean {
                LeaderboardName = contestReport.Name,
                AvailableOnFace = contestReport.AvailableOnFace,
                CheckLotteryTickets = CheckLotteryTickets,
                AddLotteryPrizePayment = AddLotteryPrizePayment,
                DeleteLotteryPrizePayment = DeleteLotteryPrizePayment,
                UpdateLotteryPrizePayment = UpdateLotteryPrizePayment,
                FinishLottery = FinishLottery
            };
        }

        /// <summary>
        /// The form is shown before any data arrives; OnLoadTemplate later tells it whether the
        /// load succeeded.
        /// </summary>
        public void Call() {
            PayLotteryPrizesForm form = new PayLotteryPrizesForm(bean);
            form.Show();

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.GET_LOTTERY_INFO_FOR_DRAWING, server,
                new object[] {leaderboardId}, typeof(BLLotteryInfoForDrawing),
                GetLotteryInfoForDrawingCompleted);
        }

        private void CheckLotteryTickets(ICollection<string> tickets) {
            BLCheckLotteryTicketsArgs args = new BLCheckLotteryTicketsArgs(leaderboardId, tickets);

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.CHECK_LOTTERY_TICKETS, server,
                new object[] {args.CreateTransport()}, typeof(BLLotteryTicketsCheckResult),
                CheckLotteryTicketsCompleted);
        }

        private void CheckLotteryTicketsCompleted(object sender, AsyncCallEventArgs eventArgs) {
            // On failure the previous check result stays in the bean, and the callback still
            // receives false.
            if (eventArgs.IsLoaded) {
                bean.LotteryTicketsCheckResult = CollectionUtils.GetFirstElement<BLLotteryTicketsCheckResult>(eventArgs.Objects);
            }

            bean.OnCheckLotteryTickets?.Invoke(eventArgs.IsLoaded);
        }

        /// <summary>
        /// The server answers with full lottery info, so the completion replaces
        /// LotteryInfoForDrawing instead of patching it.
        /// </summary>
        private void AddLotteryPrizePayment(ICollection<string> ticketNumbers, string comment) {
            BLAddLotteryPrizePaymentArgs args =
                new BLAddLotteryPrizePaymentArgs(leaderboardId, ticketNumbers, comment);

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.ADD_LOTTERY_PRIZE_PAYMENT, server,
                new object[] {args.CreateTransport()}, typeof(BLLotteryInfoForDrawing),
                AddLotteryPrizePaymentCompleted);
        }

        private void FinishLottery() {
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.FINISH_LOTTERY, server,
                new object[] {leaderboardId}, typeof(ContestReport),
                FinishLotteryCompleted);
        }

        private void UpdateLotteryPrizePayment(ICollection<string> ticketNumbers, string comment) {
            BLUpdateLotteryPrizePaymentArgs args =
                new BLUpdateLotteryPrizePaymentArgs(leaderboardId, comment, ticketNumbers);

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.UPDATE_LOTTERY_PRIZE_PAYMENT, server,
                new object[] {args.CreateTransport()}, typeof(BLLotteryWinningTickets),
                UpdateLotteryPrizePaymentCompleted);
        }

        /// <summary>
        /// Delete shares the update completion because both calls return BLLotteryWinningTickets.
        /// </summary>
        private void DeleteLotteryPrizePayment(ICollection<string> ticketNumbers) {
            BLDeleteLotteryPrizePaymentArgs args = new BLDeleteLotteryPrizePaymentArgs(leaderboardId, ticketNumbers);

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.DELETE_LOTTERY_PRIZE_PAYMENT, server,
                new object[] {args.CreateTransport()}, typeof(BLLotteryWinningTickets),
                UpdateLotteryPrizePaymentCompleted);
        }

        /// <summary>
        /// Shared by the initial load and the add; the handler comes from the bean and may be null.
        /// </summary>
        private void GetLotteryInfoCompleted(AsyncCallEventArgs eventArgs, BoolHandler handler) {
            if (eventArgs.IsLoaded) {
                bean.LotteryInfoForDrawing = CollectionUtils.GetFirstElement<BLLotteryInfoForDrawing>(eventArgs.Objects);
            }

            handler?.Invoke(eventArgs.IsLoaded);
        }

        private void GetLotteryInfoForDrawingCompleted(object sender, AsyncCallEventArgs eventArgs) {
            GetLotteryInfoCompleted(eventArgs, bean.OnLoadTemplate);
        }

        private void AddLotteryPrizePaymentCompleted(object sender, AsyncCallEventArgs eventArgs) {
            GetLotteryInfoCompleted(eventArgs, bean.OnAddLotteryPrizePayment);
        }

        private void UpdateLotteryPrizePaymentCompleted(object sender, AsyncCallEventArgs eventArgs) {
            if (eventArgs.IsLoaded) {
                // GetFirstElement picks the single expected result object from the returned list.
                BLLotteryWinningTickets lotteryWinningTickets =
                    CollectionUtils.GetFirstElement<BLLotteryWinningTickets>(eventArgs.Objects);

                // Patches the already loaded info in place; this needs bean.LotteryInfoForDrawing
                // to be set by a successful earlier load.
                bean.LotteryInfoForDrawing.SetTickets(lotteryWinningTickets.Tickets);
                bean.LotteryInfoForDrawing.TicketIntNumbers = lotteryWinningTickets.TicketIntNumbers;
            }

            bean.OnUpdateLotteryPrizePayment?.Invoke(eventArgs.IsLoaded);
        }

        private void FinishLotteryCompleted(object sender, AsyncCallEventArgs eventArgs) {
            // The returned ContestReport is not read here; only the success flag is passed on.
            bean.OnFinishLottery?.Invoke(eventArgs.IsLoaded);
        }
    }
}
