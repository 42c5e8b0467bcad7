/*
 * Tag categories with explicit values 0 to 3; CustomTag is the default.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    internal enum TagType
    {
        CustomTag = 0,
        TableAttribute = 1,
        TournamentAttribute = 2,
        Status = 3
    }
}
