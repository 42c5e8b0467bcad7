/*
 * Lists the statuses of a tournament setting, each with a resource key. Values are explicit, 0 to
 * 3, so each member keeps its number if the members are moved.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
    public enum TourneySettingStatus
    {
        [EnumDescription("Status_TourneySetting_Opened")]
        Opened = 0,
        [EnumDescription("Status_TourneySetting_Closed")]
        Closed = 1,
        [EnumDescription("Status_TourneySetting_Virgin")]
        Virgin = 2,
        [EnumDescription("Status_TourneySetting_Disabled")]
        Disabled = 3
    }
}
