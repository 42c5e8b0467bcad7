/*
 * Binds the points structure editor to ChinesePokerPointsStructureService through the generic
 * PokerLevelsStructureViewModel. It supplies the conversions between levels and row view models,
 * the blank row, and how the edited rows become a structure. A new structure starts with one row
 * of 10 points. Saving builds a ChinesePokerPointsStructure from LevelStructureId, StructureName
 * and GetLevels.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure.View;

internal class ChinesePokerPointsStructureViewModel :
    PokerLevelsStructureViewModel<ChinesePokerPointsStructureLevelViewModel, ChinesePokerPointsStructureLevel>
{
    public ChinesePokerPointsStructureViewModel(ChinesePokerPointsStructureService chinesePokerPointsStructureService,
        DialogService dialogService) : base(chinesePokerPointsStructureService, dialogService)
    {
    }

    protected override void SetDefault()
    {
        ChinesePokerPointsStructureLevelViewModel level =
            ConvertLevel(new ChinesePokerPointsStructureLevel(10));
        Items.Add(level);
    }

    /// <summary>
    /// Only Point is copied. LevelNumber is left at its default here.
    /// </summary>
    protected override ChinesePokerPointsStructureLevelViewModel ConvertLevel(ChinesePokerPointsStructureLevel pointsStructureLevel) =>
        new ChinesePokerPointsStructureLevelViewModel
        {
            Point = pointsStructureLevel.Point,
        };

    protected override ChinesePokerPointsStructureLevel ConvertLevelViewModel(ChinesePokerPointsStructureLevelViewModel levelViewModel) =>
        new ChinesePokerPointsStructureLevel(((int)levelViewModel.Point));

    /// <summary>
    /// A new row starts with Point 0, which its own validation reports as empty until the user
    /// enters a value.
    /// </summary>
    protected override ChinesePokerPointsStructureLevelViewModel CreateItem() => new ChinesePokerPointsStructureLevelViewModel();

    protected override PokerLevelsStructure SaveStructure()
    {
        return new ChinesePokerPointsStructure(LevelStructureId, StructureName, GetLevels());
    }
}
