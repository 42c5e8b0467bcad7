/*
 * Converts high-hand contest settings in both directions between the transport message
 * THclParameters and HighHandAccumulateLbpContestSettingParameters. Create reads the message field
 * by field and turns each combination row into a CombinationsAndRewardsTableRow through the
 * private Create. It calls SetPointsMultipliers only when tablesStakeMultipliers is present.
 * CreateTransport does the reverse, mapping rows through the private CreateTransport, and always
 * fills tablesStakeMultipliers from the current PointsMultipliers. The two row mappers mirror each
 * other, so a round trip keeps each row's combination id and its fold, loss and win points.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters.Transport {
    static class HighHandAccumulateLbpParametersTransportConverter {
        /// <summary>
        /// The combination rows are built eagerly with ToList, so the result holds its own list of
        /// new row objects rather than a view over the transport array. The game type GUID goes
        /// through GetBaseGUID, and minRake goes through GetDecimal.
        /// </summary>
        public static HighHandAccumulateLbpContestSettingParameters Create(this THclParameters transport, IServer server) {
            var contestSettingParameters =
                new HighHandAccumulateLbpContestSettingParameters(
                    TLConverterBase.GetBaseGUID(transport.gameType),
                    transport.combinationsAndRewards.Select(Create).ToList(),
                    transport.minThreeActivePlayers,
                    TLConverter.GetDecimal(transport.minRake)) {
                        CombinationMustIncludeBothPocketCards = transport.combinationMustIncludeBothPocketCards,
                        PlayerMustWentToShowdown = transport.playerMustWentToShowdown
                    };
            // When the message has no multiplier array, the parameters keep the multipliers their
            // constructor gave them; nothing is cleared or replaced.
            if (transport.tablesStakeMultipliers != null) {
                contestSettingParameters.SetPointsMultipliers(
                    PointsMultipliersTransportConverter.Create(transport.tablesStakeMultipliers));
            }
            return contestSettingParameters;
        }
        /// <summary>
        /// Multipliers are written on every call. What an empty PointsMultipliers list becomes on
        /// the wire is decided by the extension from the Multipliers.Transport namespace.
        /// </summary>
        public static THclParameters CreateTransport(this HighHandAccumulateLbpContestSettingParameters contestSettingParameters) {
            return new THclParameters {
                combinationsAndRewards = contestSettingParameters.CombinationsAndRewards.Select(CreateTransport).ToArray(),
                gameType = TLConverter.PrepareGuid(contestSettingParameters.GameType),
                minThreeActivePlayers = contestSettingParameters.MinThreeActivePlayers,
                minRake = TLConverter.PrepareDecimal(contestSettingParameters.MinRake),
                combinationMustIncludeBothPocketCards = contestSettingParameters.CombinationMustIncludeBothPocketCards,
                playerMustWentToShowdown = contestSettingParameters.PlayerMustWentToShowdown,
                tablesStakeMultipliers = contestSettingParameters.PointsMultipliers.CreateTransport()
            };
        }
        /// <summary>
        /// This is the per-row mapper that Select in Create uses. Point values are copied
        /// unchanged, including a null loss value; only the combination GUID is converted.
        /// </summary>
        private static CombinationsAndRewardsTableRow Create(TCombinationsAndRewardsTableRow combinationsAndRewardsTableRow) {
            return new CombinationsAndRewardsTableRow(TLConverterBase.GetBaseGUID(combinationsAndRewardsTableRow.combination)) {
                PointsForFold = combinationsAndRewardsTableRow.pointsForFold,
                PointsForLoss = combinationsAndRewardsTableRow.pointsForLoss,
                PointsForWin = combinationsAndRewardsTableRow.pointsForWin
            };
        }
        /// <summary>
        /// This is the inverse of the row mapper above and is used by Select in CreateTransport.
        /// The combination id goes through PrepareGuid, and the points are copied as they are.
        /// </summary>
        private static TCombinationsAndRewardsTableRow CreateTransport(CombinationsAndRewardsTableRow combinationsAndRewardsTableRow) {
            return new TCombinationsAndRewardsTableRow {
                combination = TLConverter.PrepareGuid(combinationsAndRewardsTableRow.CombinationId),
                pointsForFold = combinationsAndRewardsTableRow.PointsForFold,
                pointsForLoss = combinationsAndRewardsTableRow.PointsForLoss,
                pointsForWin = combinationsAndRewardsTableRow.PointsForWin
            };
        }
    }
}
