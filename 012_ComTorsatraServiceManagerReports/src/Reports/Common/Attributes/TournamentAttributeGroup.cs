/*
 * Names tournament attribute groups; names shared with PokerTableAttributeGroup carry other
 * numbers, so Gameplay is 1 here but 0 there.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    public enum TournamentAttributeGroup
    {
        Contributions,
        Gameplay,
        OfcFantasy,
        Other,
        Seats,
        GameType,
        Prizes,
        Satellites
    }
}
