/*
 * Tournament-side counterpart with the same six members as IGameSpeedChineseTableViewModel: street
 * and fantasy timeouts, the fantasy enable flag and time banks in seconds.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game
{
    public interface IGameSpeedChineseViewModel
    {
        int FirstStreetTimeout { get; set; }

        int NextStreetTimeout { get; set; }

        int FantasyTimeout { get; set; }

        bool IsEnabledFantasyTimeout { get; set; }

        int TimeBankInSeconds { get; set; }

        int AdditionalTimeBankInSeconds { get; set; }
    }
}
