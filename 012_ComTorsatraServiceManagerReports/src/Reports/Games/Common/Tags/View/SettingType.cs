/*
 * Setting kinds with explicit values 0 to 5; Table is the default.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View
{
    public enum SettingType
    {
        Table = 0,
        Boost = 1,
        Tournament = 2,
        SitNGo = 3,
        LiveTournament = 4,
        Windfall = 5
    }
}
