/*
 * Converts Kick Players missions between the transport type and the client model. kickoutsNumber
 * maps to Kickouts and inSingleEvent to InSingleEvent. The tournaments filter GUID goes through
 * GetBaseGUID inbound and through PrepareGuid outbound.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers.Transport
{
    using ServiceManager.Reports.Common;
    using ServiceManager.Reports.Common.ServerConstants;
    using MissionBased.Transport;
    using BizLogic;
    using TransportLayer;
    using MissionName = Missions.Name.MissionName;

    internal class KickPlayersMissionTransportConverter :
        MissionTransportConverter<TKickPlayersMission, KickPlayersMission>
    {
        protected override KickPlayersMission CreateMission(TKickPlayersMission transport, BLConstants constants)
        {
            // A zero kickoutsNumber from the server makes the constructor throw TorsatraException.
            return new KickPlayersMission(
                    GetMissionNames(transport),
                    transport.kickoutsNumber)
                {
                TournamentsFilterRuleId = transport.tournamentsFilter.GetBaseGUID(),
                InSingleEvent = transport.inSingleEvent
            };
        }

        /// <summary>
        /// The outbound direction cannot meet the zero case, because the mission's setter has
        /// already refused it.
        /// </summary>
        protected override TKickPlayersMission CreateMissionTransport(KickPlayersMission mission, BLConstants constants)
        {
            return new TKickPlayersMission
            {
                kickoutsNumber = mission.Kickouts,
                inSingleEvent = mission.InSingleEvent,
                tournamentsFilter = mission.TournamentsFilterRuleId.PrepareGuid()
            };
        }
    }
}
