/*
 * Maps the enter-lobby mission to and from TEnterLobbyMission, whose payload is two GUID arrays.
 * CreateMission builds the mission with empty id lists and then fills each list from its transport
 * array. CreateMissionTransport turns both read-only lists back into arrays with
 * TLConverter.PrepareGuidArray.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby.Transport
{
    internal class EnterLobbyMissionTransportConverter : MissionTransportConverter<TEnterLobbyMission, EnterLobbyMission>
    {
        protected override EnterLobbyMission CreateMission(TEnterLobbyMission transport, BLConstants constants)
        {
            var mission = new EnterLobbyMission(GetMissionNames(transport));

            IReadOnlyList<BLBaseGUID> operatingSystemTypes = TLConverterBase.GetGUIDsList(transport.operatingSystemTypes);
            // A null result leaves the list empty instead of passing null to the setter, which
            // would throw ArgumentNullException; the same guard applies to the client types below.
            if (operatingSystemTypes != null)
            {
                mission.SetOperatingSystemTypes(operatingSystemTypes);
            }

            IReadOnlyList<BLBaseGUID> sessionClientTypes = TLConverterBase.GetGUIDsList(transport.sessionClientTypes);
            if (sessionClientTypes != null)
            {
                mission.SetSessionClientTypes(sessionClientTypes);
            }

            return mission;
        }

        protected override TEnterLobbyMission CreateMissionTransport(EnterLobbyMission mission, BLConstants constants)
        {
            return new TEnterLobbyMission
            {
                operatingSystemTypes = TLConverter.PrepareGuidArray(mission.OperatingSystemTypes),
                sessionClientTypes = TLConverter.PrepareGuidArray(mission.SessionClientTypes)
            };
        }
    }
}
