/*
 * Supplies GuidEnumConverter with tables from enum values to server GUIDs taken from
 * server-constant objects. The report constructor calls CreateEnum on these converters to turn
 * transport GUIDs into ContestType and ContestSettingStatus. An enum member that is missing from a
 * table has no GUID to match, so each new member needs an entry here.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Maps all eleven ContestType members to the matching properties of ContestTypeIds, and the
    /// report passes Constants.LeaderboardTypes as that object.
    /// </summary>
    internal class ContestTypeEnumConverter : GuidEnumConverter<ContestType>
    {
        public ContestTypeEnumConverter(ContestTypeIds contestTypes) :
            base(new System.Collections.Generic.Dictionary<ContestType, BLBaseGUID>
                 {
                     [ContestType.CashDrop] = contestTypes.CashDrop,
                     [ContestType.CashDropV2] = contestTypes.CashDropV2,
                     [ContestType.Hhb] = contestTypes.Hhb,
                     [ContestType.Lottery] = contestTypes.Lottery,
                     [ContestType.Hhalbp] = contestTypes.Hhalbp,
                     [ContestType.Tlt] = contestTypes.Tlt,
                     [ContestType.Scl] = contestTypes.Scl,
                     [ContestType.Psb] = contestTypes.Psb,
                     [ContestType.Csb] = contestTypes.Csb,
                     [ContestType.MissionBased] = contestTypes.MissionBased,
                     [ContestType.Tb] = contestTypes.Tb,
                 })
        {
        }
    }

    /// <summary>
    /// Only Disabled and Enabled are mapped, and the report formatters test only for Disabled.
    /// </summary>
    internal class ContestSettingStatusEnumConverter : GuidEnumConverter<ContestSettingStatus>
    {
        public ContestSettingStatusEnumConverter(ContestSettingsStatusIds statuses) :
            base(new System.Collections.Generic.Dictionary<ContestSettingStatus, BLBaseGUID>
                 {
                    [ContestSettingStatus.Disabled] = statuses.Disabled,
                    [ContestSettingStatus.Enabled] = statuses.Enabled,
                 })
        {
        }
    }
}
