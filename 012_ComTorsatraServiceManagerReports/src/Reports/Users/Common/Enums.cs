/*
 * Declares user types and player statuses. Every member has an explicit value and an attribute
 * number equal to it.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
    /// <summary>
    /// Values run Agent 0 to Bot 4, so Agent is the default.
    /// </summary>
    public enum UserType
    {
        [EnumDescription("UserType_enumAgent", 0)] Agent = 0,
        [EnumDescription("UserType_enumAdministrator", 1)] Admin = 1,
        [EnumDescription("UserType_enumPlayer", 2)] Player = 2,
        [EnumDescription("UserType_enumWebmaster", 3)] Webmaster = 3,
        [EnumDescription("UserType_enumBot", 4)] Bot = 4
    }

    /// <summary>
    /// Active 0 is the default player status, and Restricted is 5.
    /// </summary>
    public enum PlayerStatus
    {
        [EnumDescription("PlayerStateCB_Active", 0)] Active = 0,
        [EnumDescription("PlayerStateCB_Deleted", 1)] Deleted = 1,
        [EnumDescription("PlayerStateCB_Failed", 2)] Failed = 2,
        [EnumDescription("PlayerStateCB_Locked", 3)] Locked = 3,
        [EnumDescription("PlayerStateCB_Pending", 4)] Pending = 4,
        [EnumDescription("PlayerStateCB_Restricted", 5)] Restricted = 5
    }
}
