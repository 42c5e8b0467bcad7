/*
 * Games list kinds: LobbyTab is 0, TableBanners is 1, both explicit.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
    public enum GameClientAppearanceGamesListType
    {
        LobbyTab = 0,
        TableBanners = 1,
    }
}
