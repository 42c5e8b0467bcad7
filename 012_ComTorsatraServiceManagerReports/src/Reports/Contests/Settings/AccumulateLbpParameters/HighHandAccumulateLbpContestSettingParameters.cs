/*
 * Holds the settings for a contest that accumulates points for high hands. The game type, reward
 * rows, player minimum and minimum rake are fixed at construction. The two showdown flags can be
 * set afterwards, and the multipliers can be replaced as a whole through SetPointsMultipliers.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters
{
    using System.Collections.Generic;
    using System.Linq;
    using BizLogic;
    using Multipliers;

    internal class HighHandAccumulateLbpContestSettingParameters : ContestSettingParameters
    {
        private readonly List<PointsMultipliers> pointsMultipliers;

        public HighHandAccumulateLbpContestSettingParameters(BLBaseGUID gameType,
            IReadOnlyList<CombinationsAndRewardsTableRow> combinationsAndRewards, bool minThreeActivePlayers, decimal minRake)
        {
            GameType = gameType;
            // ToList copies the list, so later changes to the caller's list don't show here. The
            // row objects themselves are still shared and mutable.
            CombinationsAndRewards = combinationsAndRewards.ToList();
            MinThreeActivePlayers = minThreeActivePlayers;
            MinRake = minRake;
            pointsMultipliers = new List<PointsMultipliers>();
        }

        public IReadOnlyList<CombinationsAndRewardsTableRow> CombinationsAndRewards { get; }

        public BLBaseGUID GameType { get; }

        public bool MinThreeActivePlayers { get; }

        public decimal MinRake { get; }

        public bool CombinationMustIncludeBothPocketCards { get; set; }

        public bool PlayerMustWentToShowdown { get; set; }

        /// <summary>
        /// AsReadOnly wraps the live list, so a wrapper obtained earlier still reflects later
        /// SetPointsMultipliers calls.
        /// </summary>
        public IReadOnlyList<PointsMultipliers> PointsMultipliers => pointsMultipliers.AsReadOnly();

        public void SetPointsMultipliers(IReadOnlyList<PointsMultipliers> pointsMultipliers)
        {
            // Clearing first makes the call replace the list instead of extending it. Passing this
            // object's own PointsMultipliers wrapper leaves the list empty, because that wrapper
            // reads the list that was just cleared.
            this.pointsMultipliers.Clear();
            this.pointsMultipliers.AddRange(pointsMultipliers);
        }
    }
}
