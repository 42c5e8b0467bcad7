/*
 * Converts cash drop settings in both directions between the transport message TCashDropParameters
 * and CashDropContestSettingParameters. Create gets its payout date GUID table from the session
 * constants cached for the given server. CreateTransport takes the constants as an argument. Both
 * build a CashDropPayoutDateTypeEnumConverter to map between the enum and its GUID. Monetary
 * values are read with GetDecimal and written with PrepareMoney, and the payout time of day
 * travels as an integer count of milliseconds.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDrop.Transport {
    static class CashDropParametersTransportConverter {
        public static CashDropContestSettingParameters Create(this TCashDropParameters transport, IServer server) {
            // The server is used only to find the session constants. Creating the payout date enum
            // from its GUID depends on them.
            var blConstants = SessionDataCache.Instance[server].Constants;
            var cashDropContestSettingParameters =
                new CashDropContestSettingParameters {
                    JackpotFee = TLConverter.GetDecimal(transport.jackpotFee),
                    JackpotMaxFee = TLConverter.GetDecimal(transport.jackpotMaxFee),
                    JackpotPartOfPot = TLConverter.GetDecimal(transport.jackpotPartOfPot),
                    JackpotWalletType = TLConverterBase.GetBaseGUID(transport.jackpotWalletType),
                    DifferPayoutByTableStake = transport.differPayoutByTableStake,
                    FilterByGeneratedRake = transport.filterByGeneratedRake,
                    FilterByNumberOfHands = transport.filterByNumberOfHands,
                    FilterByPlayerAccessRule = transport.filterByPlayerAccessRule,
                    FilterByTableAccessRule = transport.filterByTableAccessRule,
                    GeneratedRake = TLConverter.GetDecimal(transport.generatedRake),
                    NumberOfHands = transport.numberOfHands,
                    PayoutDateType = new CashDropPayoutDateTypeEnumConverter(blConstants.CashDropPayoutDateType).CreateEnum(TLConverterBase.GetBaseGUID(transport.payoutDateType)),
                    PayoutDayTime = TimeSpan.FromMilliseconds(transport.payoutDayTime),
                    PayoutWeekDay = transport.payoutWeekDay,
                    TableAccessRule = TLConverterBase.GetBaseGUID(transport.tableAccessRule),
                };
            // When multipliers are absent, the list created empty by the parameters constructor
            // stays empty.
            if (transport.tablesStakeMultipliers != null) {
                cashDropContestSettingParameters.SetPointsMultipliers(
                    PointsMultipliersTransportConverter.Create(transport.tablesStakeMultipliers));
            }
            return cashDropContestSettingParameters;
        }

        /// <summary>
        /// The constants must come from the same server the message is sent to, because the payout
        /// date GUID is looked up from them.
        /// </summary>
        public static TCashDropParameters CreateTransport(this CashDropContestSettingParameters contestSettingParameters, BLConstants constants) {
            return new TCashDropParameters {
                differPayoutByTableStake = contestSettingParameters.DifferPayoutByTableStake,
                filterByGeneratedRake = contestSettingParameters.FilterByGeneratedRake,
                filterByNumberOfHands = contestSettingParameters.FilterByNumberOfHands,
                filterByPlayerAccessRule = contestSettingParameters.FilterByPlayerAccessRule,
                filterByTableAccessRule = contestSettingParameters.FilterByTableAccessRule,
                generatedRake = TLConverter.PrepareMoney(contestSettingParameters.GeneratedRake),
                jackpotFee = TLConverter.PrepareMoney(contestSettingParameters.JackpotFee),
                jackpotMaxFee = TLConverter.PrepareMoney(contestSettingParameters.JackpotMaxFee),
                jackpotPartOfPot = TLConverter.PrepareMoney(contestSettingParameters.JackpotPartOfPot),
                jackpotWalletType = TLConverter.PrepareGuid(contestSettingParameters.JackpotWalletType),
                numberOfHands = contestSettingParameters.NumberOfHands,
                payoutDateType = TLConverter.PrepareGuid(new CashDropPayoutDateTypeEnumConverter(constants.CashDropPayoutDateType).CreateId(contestSettingParameters.PayoutDateType)),
                payoutDayTime = Convert.ToInt32(contestSettingParameters.PayoutDayTime.TotalMilliseconds),
                payoutWeekDay = contestSettingParameters.PayoutWeekDay,
                tableAccessRule = TLConverter.PrepareGuid(contestSettingParameters.TableAccessRule),
                tablesStakeMultipliers = contestSettingParameters.PointsMultipliers.CreateTransport()
            };
        }
    }
}
