/*
 * Carries a buy-in amount and a fee. The parameterless constructor instead marks a freeroll and
 * leaves both amounts at zero.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn
{
    internal class BuyInFeeChangedMessage
    {
        public BuyInFeeChangedMessage()
        {
            IsFreeroll = true;
        }

        public BuyInFeeChangedMessage(decimal buyIn, decimal fee)
        {
            BuyIn = buyIn;
            Fee = fee;
        }

        public decimal BuyIn { get; }

        public decimal Fee { get; }

        public bool IsFreeroll { get; }
    }
}
