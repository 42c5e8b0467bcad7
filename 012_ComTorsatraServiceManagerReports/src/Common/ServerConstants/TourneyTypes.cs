/*
 * Tournament kinds with implicit values 0 to 3 in declaration order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    // TOURNEY_TYPE constants
    internal enum TourneyTypes
    {
        Regular,

        SitAndGo,
        
        Live,

        Windfall
    }
}
