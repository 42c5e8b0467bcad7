namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure
{
    /// <summary>
    /// One level of a poker levels structure: a blind level or a points level.
    /// </summary>
    interface IPokerLevelsStructureLevel
    {
    }
}
