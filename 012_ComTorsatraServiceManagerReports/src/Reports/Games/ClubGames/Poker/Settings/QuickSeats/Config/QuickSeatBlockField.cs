/*
 * Fields of a quick seat block, explicit values 0 to 7; Banner is the default value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config
{
    public enum QuickSeatBlockField
    {
        Banner = 0,
        Description = 1,
        Header = 2,
        Game = 3,
        NumberOfGames = 4,
        Seats = 5,
        Stakes = 6,
        TournamentBuyInCost = 7
    }
}
