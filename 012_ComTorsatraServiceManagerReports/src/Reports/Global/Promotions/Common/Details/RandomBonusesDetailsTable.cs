/*
 * Converts a random-bonuses details table into records, one for each transport record and in the
 * same order. Each record may hold its own nested details table built through
 * PromotionDetailsTableFactory, so tables nest as deep as the message does. Rewards and money are
 * resolved against the given server.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details
{
    internal class RandomBonusDetailsRecord
    {
        public RandomBonusDetailsRecord(TRandomBonusDetailsRecord randomBonusDetailsRecord, IServer server)
        {
            // The three probability figures are optional. A null transport value leaves the
            // nullable decimal null rather than zero, so a view can tell "not given" apart from 0.
            if (randomBonusDetailsRecord.actualProbability != null)
                ActualProbability = TLConverter.GetDecimal(randomBonusDetailsRecord.actualProbability);

            if (randomBonusDetailsRecord.diff != null)
                Diff = TLConverter.GetDecimal(randomBonusDetailsRecord.diff);

            if (randomBonusDetailsRecord.probability != null)
                Probability = TLConverter.GetDecimal(randomBonusDetailsRecord.probability);

            // Prize and Status exclude each other. A record with a reward gets Prize and leaves
            // Status null, while a record without one gets Status and leaves Prize null.
            if (randomBonusDetailsRecord.reward != null)
            {
                Prize = BonusRewardTransportConverter.GetBonusReward(randomBonusDetailsRecord.reward, server);
            }
            else
            {
                Status = randomBonusDetailsRecord.status;
            }

            Usages = randomBonusDetailsRecord.usages;

            // Sum is converted whether or not a reward is present. It uses the wallet pocket from
            // the server's session constants, the same way MoneyOverallExpense does.
            var constants = SessionDataCache.Instance[server].Constants;

            Sum = TLConverter.GetMoney(randomBonusDetailsRecord.sum, constants.WalletPocket, false);

            // Nested details go back through the factory, which can build another
            // RandomBonusesDetailsTable whose records recurse again.
            if (randomBonusDetailsRecord.details != null)
            {
                Details = PromotionDetailsTableFactory.CreateDetailsTable(randomBonusDetailsRecord.details, server);
            }
        }

        public decimal? ActualProbability { get; }
        public decimal? Diff { get; }
        public decimal? Probability { get; }
        public BLBonusReward Prize { get; }
        public string Status { get; }
        public int Usages { get; }
        public Money Sum { get; }
        public IPromotionDetailsTable Details { get; }
    }

    internal class RandomBonusesDetailsTable : IPromotionDetailsTable
    {
        public RandomBonusesDetailsTable(TRandomBonusesDetailsTable randomBonusesDetailsTable, IServer server)
        {
            Records = randomBonusesDetailsTable.records.Select(bonusDetailsRecord => new RandomBonusDetailsRecord(bonusDetailsRecord, server)).ToList();
        }

        public IReadOnlyList<RandomBonusDetailsRecord> Records { get; }
    }
}
