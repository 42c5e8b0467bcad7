/*
 * Names five attribute groups for poker tables, with Gameplay as value 0.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    public enum PokerTableAttributeGroup
    {
        Gameplay,
        OfcFantasy,
        Other,
        Seats,
        GameType
    }
}
