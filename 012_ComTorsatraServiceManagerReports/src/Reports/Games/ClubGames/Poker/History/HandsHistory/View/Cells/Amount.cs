/*
 * Holds one value twice: as chips tied to a wallet and as a multiple of the blind, so 50 with a
 * blind of 10 gives 5 blinds.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    class Amount
    {
        public Amount(decimal amount, decimal blind, BLBaseGUID walletId = null, bool extendedPrecision = false)
        {
            Chips = new Money(amount, walletId, extendedPrecision);

            // A zero blind leaves Blinds null, because decimal division by zero throws.
            if (blind != decimal.Zero)
            {
                Blinds = new Money(amount / blind, extendedPrecision: extendedPrecision);
            }
        }

        public Money Chips { get; }
        public Money Blinds { get; }
    }
}
