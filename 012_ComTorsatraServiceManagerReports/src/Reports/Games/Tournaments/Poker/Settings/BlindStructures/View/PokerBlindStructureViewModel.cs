/*
 * Specializes the generic levels-structure editor for blind structures. It creates empty rows,
 * turns stored levels into rows and rows back into levels, and assembles the PokerBlindStructure
 * to save from the current id, name and levels. Loading and saving themselves go through the
 * PokerBlindStructureService given to the base class.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures.View
{
    class PokerBlindStructureViewModel : PokerLevelsStructureViewModel<PokerBlindStructureLevelViewModel, PokerBlindStructureLevel>
    {
        public PokerBlindStructureViewModel(PokerBlindStructureService blindStructureService, DialogService dialogService)
            : base(blindStructureService, dialogService)
        {
        }

        protected override PokerBlindStructureLevelViewModel CreateItem() => new PokerBlindStructureLevelViewModel();

        protected override PokerBlindStructureLevelViewModel ConvertLevel(PokerBlindStructureLevel blindStructureLevel)
        {
            // Only the stakes and the ante are copied; LevelNumber is left unset here.
            return new PokerBlindStructureLevelViewModel
            {
                LowStake = blindStructureLevel.LowStake,
                HighStake = blindStructureLevel.HighStake,
                Ante = blindStructureLevel.Ante
            };
        }

        protected override PokerBlindStructureLevel ConvertLevelViewModel(PokerBlindStructureLevelViewModel levelViewModel)
        {
            // The row's stake and ante values are cast to int to match the level's int fields.
            return new PokerBlindStructureLevel((int)levelViewModel.LowStake, (int)levelViewModel.HighStake)
            {
                Ante = (int)levelViewModel.Ante
            };
        }

        protected override PokerLevelsStructure SaveStructure()
        {
            // A new structure is built on each call from the base class's current id, name and
            // converted levels.
            return new PokerBlindStructure(LevelStructureId, StructureName, GetLevels());
        }
    }
}
