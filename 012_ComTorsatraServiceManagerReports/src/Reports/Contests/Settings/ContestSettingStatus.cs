/*
 * Contest setting status: Enabled is 0 and the default value, Disabled is 1.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal enum ContestSettingStatus
    {
        Enabled   = 0,  //работа конкурса
        Disabled  = 1,  //выключен
    }
}
