/*
 * Empty abstract base; the transport converter switches on its concrete subclasses.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal abstract class ContestSettingParameters
    {
    }
}
