/*
 * Appearance kinds for casino game clients, explicit values 0 to 2.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
    public enum CasinoGameClientAppearanceType
    {
        Casino = 0,
        Remote = 1,
        External = 2,
    }
}
