/*
 * Contract for a level row exposing a readable and writable level number.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View
{
    internal interface IPokerLevelsStructureLevelViewModel
    {
        int LevelNumber { get; set; }
    }
}
