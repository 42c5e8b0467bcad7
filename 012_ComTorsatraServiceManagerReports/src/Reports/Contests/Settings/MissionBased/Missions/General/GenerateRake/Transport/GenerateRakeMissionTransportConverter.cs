/*
 * Converts a GenerateRake mission between its transport form TGenerateRakeMission and the
 * GenerateRakeMission model, as one concrete MissionTransportConverter. Both directions carry the
 * rake, the single-event flag and the two filter rule IDs, and names are read through the base
 * helper GetMissionNames.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake.Transport
{
    internal class GenerateRakeMissionTransportConverter : MissionTransportConverter<TGenerateRakeMission, GenerateRakeMission>
    {
        /// <summary>
        /// InSingleEvent is set by the object initializer after the constructor runs. A transport
        /// carrying a zero rake makes the GenerateRakeMission constructor throw before that.
        /// </summary>
        protected override GenerateRakeMission CreateMission(TGenerateRakeMission transport, BLConstants constants)
        {
            return new GenerateRakeMission(GetMissionNames(transport), transport.rake.GetDecimal() ,transport.tablesFilter.GetBaseGUID(),transport.tournamentsFilter.GetBaseGUID())
            {
                InSingleEvent = transport.inSingleEvent,
            };
        }

        /// <summary>
        /// Only the rake, the flag and the two filter IDs are written into the new transport
        /// object; the constants argument is not read.
        /// </summary>
        protected override TGenerateRakeMission CreateMissionTransport(GenerateRakeMission mission, BLConstants constants)
        {
            return new TGenerateRakeMission
            {
                rake = TLConverter.PrepareDecimal(mission.Rake),
                inSingleEvent = mission.InSingleEvent, 
                tablesFilter = mission.TablesFilterRuleId.PrepareGuid(), 
                tournamentsFilter = mission.TournamentsFilterRuleId.PrepareGuid()
            };
        }
    }
}
