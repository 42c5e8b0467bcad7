/*
 * Converts the cash drop v2 contest parameters between their transport form and the model. Scalar
 * fields pass straight through, and the prize settings go to the converter of the matching prize
 * class. Reading resolves the prize type GUID to the enum using the constants cached for the given
 * server; writing resolves the enum back to an id from constants the caller supplies. Both
 * directions dispatch on the runtime type of the prize and throw ArgumentOutOfRangeException for a
 * type with no case.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Jackpot;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Jackpot.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.PrizePool;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.PrizePool.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Transport
{
    internal static class CashDropV2ParametersTransportConverter
    {
	    public static CashDropV2ContestSettingParameters Create(this TCashDropV2Parameters transport, IServer server)
	    {
		    return new CashDropV2ContestSettingParameters
		    {
			    GeneratedRake = transport.generatedRake.GetMoneyNullable(),
			    PrizeDropsNumber = transport.prizeDropsNumber,
			    PrizeSettings = Create(transport.prizeSettings, server),
			    RakedHands = transport.rakedHands,
			    CloseAfterLastDrop = transport.closeAfterLastDrop
		    };
	    }

        /// <summary>
        /// Turns the abstract transport prize into a model prize, with the concrete transport class
        /// picking the branch.
        /// </summary>
        private static CashDropPrize Create(TAbstractCashDropPrizes transport, IServer server)
	    {
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            // The enum is computed before the switch, but only the jackpot and prize pool branches
            // use it; the bonus converters take the server instead.
            var prizeType = new CashDropPrizeTypeEnumConverter(constants.CashDropPrizeTypeIds).CreateEnum(transport.prizeTypes.GetBaseGUID());

            // Pattern cases are tested top to bottom and the first match wins.
            switch (transport)
            {
                case TCashDropBonusesPrizes bonus:
                    return bonus.Create(server);
                case TCashDropBonusesDifferByStakesPrizes bonusDifferByStakes:
                    return bonusDifferByStakes.Create(server);
                case TCashDropJackpotPrizes jackpot:
                    return jackpot.Create(prizeType);
	            case TCashDropPrizePoolPrizes prizePool: 
					return prizePool.Create(prizeType);
				default:
                    throw new ArgumentOutOfRangeException($"Unknown transport cash drop prize type: {transport.GetType()}");
            }
        }

	    /// <summary>
	    /// Unlike Create, this direction takes the constants directly instead of looking them up by
	    /// server.
	    /// </summary>
	    public static TCashDropV2Parameters ConvertToTransport(this CashDropV2ContestSettingParameters parameters, BLConstants constants)
	    {
		    
		    return new TCashDropV2Parameters
		    {
			    generatedRake = TLConverter.PrepareMoney(parameters.GeneratedRake),
			    prizeDropsNumber = parameters.PrizeDropsNumber,
			    prizeSettings = ConvertToTransport(parameters.PrizeSettings, constants),
			    rakedHands = parameters.RakedHands,
                closeAfterLastDrop = parameters.CloseAfterLastDrop
            };
	    }

        private static TAbstractCashDropPrizes ConvertToTransport(CashDropPrize prize, BLConstants constants)
        {
            CashDropPrizeTypeEnumConverter converter = new CashDropPrizeTypeEnumConverter(constants.CashDropPrizeTypeIds);
            // Each conversion builds a new enum converter from the constants passed in, so the id
            // mapping follows those constants.
            var prizeType = TLConverter.PrepareGuid(converter.CreateId(prize.PrizeType));

            // Every branch receives the same prize type GUID, computed once from the prize's
            // PrizeType before dispatch.
            switch (prize)
            {
                case CashDropBonusPrize bonus:
                    return bonus.ConvertToTransport(prizeType);
                case CashDropBonusByStakesPrize bonus:
                    return bonus.ConvertToTransport(prizeType);
                case CashDropJackpotPrize jackpot:
                    return jackpot.ConvertToTransport(prizeType);
				case CashDropPrizePoolPrize prizePool:
					return prizePool.ConvertToTransport(prizeType);

                default:
                    throw new ArgumentOutOfRangeException($"Unknown transport cash drop prize type: {prize.GetType()}");
            }
        }
    }
}
