/*
 * Maps jackpot prizes in both directions between the transport message and the
 * CashDropJackpotPrize model. Create reads each decimal and the wallet id through the transport
 * converters, and ConvertToTransport writes them back the same way.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Jackpot.Transport
{
    internal static class CashDropJackpotPrizeTransportConverter
    {
        /// <summary>
        /// The prize type is supplied by the caller, and the message's prizeTypes field is not read
        /// here.
        /// </summary>
        public static CashDropJackpotPrize Create(this TCashDropJackpotPrizes transport, CashDropPrizeType prizeType)
        {
            var prize = new CashDropJackpotPrize(prizeType)
            {
                Amount = TLConverter.GetDecimal(transport.jackpotAmount),
                Fee = TLConverter.GetDecimal(transport.jackpotFee),
                MaxFee = TLConverter.GetDecimal(transport.jackpotMaxFee),
                PartOfPot = TLConverter.GetDecimal(transport.jackpotPartOfPot),
                WalletId = TLConverterBase.GetBaseGUID(transport.jackpotWalletType),
            };

            // A null multiplier list leaves the prize with the empty list it got from its
            // constructor.
            if (transport.multipliers != null)
            {
                prize.SetMultipliers(PointsMultipliersTransportConverter.Create(transport.multipliers));
            }

            return prize;
        }

        /// <summary>
        /// The caller passes the prize type as an already converted TGuid, and the prize's own type
        /// is not consulted.
        /// </summary>
        public static TCashDropJackpotPrizes ConvertToTransport(this CashDropJackpotPrize prize,
                                                                [NotNull] TGuid prizeType)
        {
            return new TCashDropJackpotPrizes
            {
                prizeTypes = prizeType,
                jackpotAmount = TLConverter.PrepareDecimal(prize.Amount),
                jackpotFee = TLConverter.PrepareDecimal(prize.Fee),
                jackpotMaxFee = TLConverter.PrepareDecimal(prize.MaxFee),
                jackpotPartOfPot = TLConverter.PrepareDecimal(prize.PartOfPot),
                jackpotWalletType = TLConverter.PrepareGuid(prize.WalletId),
                multipliers = prize.Multipliers?.CreateTransport(),
            };
        }
    }
}
