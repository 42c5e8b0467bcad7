/*
 * Holds the state and the callback slots for paying lottery prizes on a leaderboard: three
 * properties and one auto-property carry the data, and public delegate fields carry the
 * operations. The class invokes none of these delegates, so whoever creates the bean must assign
 * them. Each operation delegate, except the delete, sits next to a BoolHandler field named with an
 * On prefix.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
    internal class PayLotteryPrizesBean
    {
        public ICollection<String> AvailableOnFace { get; set; }
        
        /// <summary>
        /// Plain pass-through to the backing field with no checks, so null is stored as given.
        /// </summary>
        public BLLotteryInfoForDrawing LotteryInfoForDrawing
        {
            get 
            { 
                return lotteryInfoForDrawing; 
            }
            set 
            { 
                lotteryInfoForDrawing = value; 
            }
        }

        public String LeaderboardName
        {
            get 
            {
                return leaderboardName;
            }
            set 
            { 
                leaderboardName = value; 
            }
        }

        public BLLotteryTicketsCheckResult LotteryTicketsCheckResult
        {
            get 
            { 
                return lotteryTicketsCheckResult; 
            }
            set 
            {
                lotteryTicketsCheckResult = value;
            }
        }

        /// <summary>
        /// Public fields stay null until assigned, and invoking an unassigned one throws a
        /// NullReferenceException.
        /// </summary>
        public BoolHandler OnLoadTemplate;
        public LotteryPrizePaymentHandler AddLotteryPrizePayment;
        public BoolHandler OnAddLotteryPrizePayment;
        public LotteryPrizePaymentHandler UpdateLotteryPrizePayment;
        public BoolHandler OnUpdateLotteryPrizePayment;
        /// <summary>
        /// Delete and check receive only the collection of ticket strings, without the comment
        /// string that add and update take.
        /// </summary>
        public Action<ICollection<String>> DeleteLotteryPrizePayment;
        public Action<ICollection<String>> CheckLotteryTickets;
        public BoolHandler OnCheckLotteryTickets;
        public SimpleHandler FinishLottery;
        public BoolHandler OnFinishLottery;

        private BLLotteryInfoForDrawing lotteryInfoForDrawing;
        private String leaderboardName;
        private BLLotteryTicketsCheckResult lotteryTicketsCheckResult;
        /// <summary>
        /// Despite its singular name, the first parameter carries a whole collection of ticket
        /// strings.
        /// </summary>
        public delegate void LotteryPrizePaymentHandler(ICollection<String> ticketNumber, String comment);
    }
}
