/*
 * Maps a prize pool prize between its transport and model forms, converting money through
 * TLConverter and multipliers through their own transport converters.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.PrizePool.Transport
{
    internal static class CashDropPrizePoolPrizeTransportConverter
    {
	    public static CashDropPrizePoolPrize Create(this TCashDropPrizePoolPrizes transport, CashDropPrizeType prizeType)
	    {
		    var prize = new CashDropPrizePoolPrize(prizeType) { PrizePool = TLConverter.GetMoney(transport.prizePool) };
		    // A null multiplier list from transport leaves the prize with its empty list instead
		    // of throwing.
		    if (transport.multipliers != null)
                prize.SetMultipliers(transport.multipliers.Create());

		    return prize;
	    }

	    /// <summary>
	    /// The caller supplies the prize type as an already converted transport GUID; the prize's
	    /// own PrizeType is not read here.
	    /// </summary>
	    public static TCashDropPrizePoolPrizes ConvertToTransport(this CashDropPrizePoolPrize prize, TGuid prizeType)
	    {
            return new TCashDropPrizePoolPrizes
            {
                prizeTypes = prizeType,
                multipliers = prize.Multipliers?.CreateTransport(),
                prizePool = TLConverter.PrepareMoney(prize.PrizePool)
            };
        }
    }
}
