/*
 * Maps the earn-level mission to and from TEarnCpLevelMission, where the only mission-specific
 * field is the level id. CreateMission turns the transport id into a BLBaseGUID and passes it to
 * the EarnLevelMission constructor, which throws ArgumentNullException if that conversion yields
 * null. CreateMissionTransport prepares the id for the transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel.Transport
{
    internal class EarnLevelMissionTransportConverter : MissionTransportConverter<TEarnCpLevelMission, EarnLevelMission>
    {
        protected override EarnLevelMission CreateMission(TEarnCpLevelMission transport, BLConstants constants)
        {
            var cpLevel = TLConverterBase.GetBaseGUID(transport.cpLevel);
            return new EarnLevelMission(GetMissionNames(transport), cpLevel);
        }

        protected override TEarnCpLevelMission CreateMissionTransport(EarnLevelMission mission, BLConstants constants)
        {
            var cpLevel = TLConverter.PrepareGuid(mission.CpLevel);
            return new TEarnCpLevelMission { cpLevel = cpLevel };
        }
    }
}
