/*
 * Converts an earn-comp-points mission between its transport form TEarnCompPointsMission and the
 * business object EarnCompPointsMission, as one subclass of the generic MissionTransportConverter.
 * CreateMission reads the amount and the two filter rule ids through the TLConverter helpers and
 * builds the mission. CreateMissionTransport writes the same four fields back, so the two methods
 * mirror each other, and a field added to one needs adding to the other.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints.Transport
{
    internal class EarnCompPointsMissionTransportConverter : MissionTransportConverter<TEarnCompPointsMission, EarnCompPointsMission>
    {
        protected override EarnCompPointsMission CreateMission(TEarnCompPointsMission transport, BLConstants constants)
        {
            var cp = TLConverter.GetDecimal(transport.cpAmount);
            var tablesFilterRuleId = TLConverterBase.GetBaseGUID(transport.tablesFilter);
            var tournamentsFilterRuleId = TLConverterBase.GetBaseGUID(transport.tournamentsFilter);
            var mission = new EarnCompPointsMission(GetMissionNames(transport), cp, tablesFilterRuleId, tournamentsFilterRuleId);

            // The constructor takes no single-event flag, so it is copied onto the mission after
            // construction.
            mission.InSingleEvent = transport.inSingleEvent;
            return mission;
        }

        protected override TEarnCompPointsMission CreateMissionTransport(EarnCompPointsMission mission, BLConstants constants)
        {
            var transport = new TEarnCompPointsMission();
            transport.cpAmount = TLConverter.PrepareDecimal(mission.CpAmount);
            transport.inSingleEvent = mission.InSingleEvent;
            transport.tablesFilter = TLConverter.PrepareGuid(mission.TablesFilterRuleId);
            transport.tournamentsFilter = TLConverter.PrepareGuid(mission.TournamentsFilterRuleId);
            return transport;
        }
    }
}
