/*
 * Row view model for one blind level: the stakes and ante come from PokerStakesAnteViewModel, and
 * this class adds a LevelNumber that raises change notification.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures.View
{
    class PokerBlindStructureLevelViewModel : PokerStakesAnteViewModel, IPokerLevelsStructureLevelViewModel
    {
        int levelNumber;

        public int LevelNumber
        {
            get => levelNumber;
            set => SetPropertyValue(ref levelNumber, value);
        }
    }
}
