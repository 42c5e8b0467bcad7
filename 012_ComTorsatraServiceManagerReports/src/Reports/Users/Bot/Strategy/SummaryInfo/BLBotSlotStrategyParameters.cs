/*
 * Holds the settings of a slot bot strategy: round count, action delay in seconds, buy-in and a
 * rebuy flag. It converts them to and from a single-element TBotSlotStrategyParameters transport
 * array. On the way in, the constructor turns the millisecond timeout into seconds, and
 * CreateTransport turns it back. Clone copies all four fields into a new instance.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
    class BLBotSlotStrategyParameters : ITransportableArray<TBotSlotStrategyParameters>, ICloneable<BLBotSlotStrategyParameters>
    {
        private const int DEFAULT_ROUND_NUMBER = 10;
        /// <summary>
        /// Kept in seconds here, while the transport carries milliseconds.
        /// </summary>
        private const double DEFAULT_ACTION_DELAY = 0.5;
        private const int DEFAULT_BUYIN = 10;

        private int roundNumber;
        private double actionDelay;
        private int buyIn;
        private bool allowRebuy;

        /// <summary>
        /// allowRebuy is not set here, so a new instance starts with rebuy off.
        /// </summary>
        public BLBotSlotStrategyParameters()
        {
            roundNumber = DEFAULT_ROUND_NUMBER;
            actionDelay = DEFAULT_ACTION_DELAY;
            buyIn = DEFAULT_BUYIN;
        }

        public BLBotSlotStrategyParameters(TBotSlotStrategyParameters transport)
        {
            buyIn = transport.buyIn;
            allowRebuy = transport.allowRebuy;
            roundNumber = transport.roundNumber;
            // The cast makes the division floating-point, so a timeout of 1500 becomes 1.5 seconds
            // rather than a truncated 1.
            actionDelay = ((double)transport.actionTimeout) / 1000d;
        }

        #region [ public interfaces ] --------------------------
        public double ActionDelay
        {
            get { return actionDelay; }
            set { actionDelay = value; }
        }

        public bool AllowRebuy
        {
            get { return allowRebuy; }
            set { allowRebuy = value; }
        }

        public int BuyIn
        {
            get { return buyIn; }
            set { buyIn = value; }
        }

        public int RoundNumber
        {
            get { return roundNumber; }
            set { roundNumber = value; }
        }

        /// <summary>
        /// Builds read-only summary text with one setting per line, separated by "\n". The action
        /// delay is not part of it.
        /// </summary>
        public string Modifiers
        {
            get
            {
                var rebuy = allowRebuy ? "Yes" : "No";
                return string.Format("Round Number : {0}\nBuy-In : {1}\nAllow Rebuy : {2}", roundNumber, buyIn, rebuy);
            }
        }
        #endregion

        public TBotSlotStrategyParameters[] CreateTransport()
        {
            // Seconds are scaled back to milliseconds before conversion, so the default 0.5 goes
            // out as 500.
            TBotSlotStrategyParameters transport = new TBotSlotStrategyParameters
            {
                buyIn = buyIn,
                allowRebuy = allowRebuy,
                roundNumber = roundNumber,
                actionTimeout = NumericUtils.ParseLong(actionDelay * 1000d)
            };
            // Wrapped in a one-element array to satisfy ITransportableArray.
            return new[] { transport };
        }

        public BLBotSlotStrategyParameters Clone()
        {
            // Goes through the parameterless constructor, so the defaults are set first and then
            // overwritten by the initializer.
            return new BLBotSlotStrategyParameters
            {
                actionDelay = actionDelay,
                allowRebuy = allowRebuy,
                buyIn = buyIn,
                roundNumber = roundNumber
            };
        }
    }
}
