/*
 * Remote game kinds with explicit values 0 to 3; Bingo is the default.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
    public enum RemoteGameType
    {
        Bingo = 0,
        Casino = 1,
        Club = 2,
        External = 3,
    }
}
