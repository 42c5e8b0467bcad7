/*
 * Editable game speed settings for chinese poker tables: first and next street timeouts, a fantasy
 * timeout with its enable flag, and time banks in seconds.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    public interface IGameSpeedChineseTableViewModel
    {
        int FirstStreetTimeout { get; set; }

        int NextStreetTimeout { get; set; }

        int FantasyTimeout { get; set; }

        bool IsEnabledFantasyTimeout { get; set; }

        int TimeBankInSeconds { get; set; }

        int AdditionalTimeBankInSeconds { get; set; }
    }
}
