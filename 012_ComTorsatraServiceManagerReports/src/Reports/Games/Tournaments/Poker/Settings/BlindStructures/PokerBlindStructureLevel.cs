/*
 * One blind level: the low and high stakes are kept in a PokerStakes and read back as int, while
 * the ante is a separate settable int.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures
{
    class PokerBlindStructureLevel : IPokerLevelsStructureLevel
    {
        readonly PokerStakes pokerStakes;

        public PokerBlindStructureLevel(int lowStake, int highStake)
        {
            pokerStakes = new PokerStakes(lowStake, highStake);
        }

        public int LowStake => (int)pokerStakes.LowStake;

        public int HighStake => (int)pokerStakes.HighStake;

        /// <summary>
        /// The ante is not passed to the constructor, so callers set it after creating the level.
        /// </summary>
        public int Ante { get; set; }
    }
}
