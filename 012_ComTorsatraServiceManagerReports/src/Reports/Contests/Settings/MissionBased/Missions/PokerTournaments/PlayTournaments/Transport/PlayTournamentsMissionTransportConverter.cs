/*
 * Maps a play-tournaments mission between its transport form and its business form by filling in
 * the two hooks of the generic mission converter base. Reading a transport builds the mission from
 * the names and the tournament count, then copies the tournaments filter rule id and the required
 * number. It also turns the optional player-must id into an enum value. Writing reverses each
 * step. Both directions build a new player-must enum converter from the session constants, so the
 * id-to-enum mapping follows the server's constants.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments.Transport
{
    class PlayTournamentsMissionTransportConverter : MissionTransportConverter<TPlayTournamentsMission, PlayTournamentsMission>
    {
        protected override PlayTournamentsMission CreateMission( TPlayTournamentsMission transport, BLConstants constants )
        {
            var mission = new PlayTournamentsMission( GetMissionNames( transport ), transport.tournamentsNumber )
            {
                TournamentsFilterRuleId = transport.tournamentsFilter.GetBaseGUID(),
                PlayerMustNumber = transport.playerMustNumber,
            };

            // The player-must choice is optional: when there is no id, PlayerMust keeps its
            // default and no conversion happens.
            BLBaseGUID playertMustId = transport.playerMust.GetBaseGUID();
            if( playertMustId != null )
            {
                mission.PlayerMust = new PlayTournamentsMissionPlayerMustEnumConverter( constants.PlayTournamentsMissionPlayerMust ).CreateEnum( playertMustId );
            }

            return mission;
        }

        protected override TPlayTournamentsMission CreateMissionTransport( PlayTournamentsMission mission, BLConstants constants )
        {
            TPlayTournamentsMission transport = new TPlayTournamentsMission
            {
                tournamentsNumber = mission.Tournaments,
                playerMustNumber = mission.PlayerMustNumber,
                tournamentsFilter = TLConverter.PrepareGuid( mission.TournamentsFilterRuleId )
            };

            // Without a value, the transport's playerMust field is left unassigned.
            if( mission.PlayerMust.HasValue )
            {
                transport.playerMust = TLConverter.PrepareGuid( new PlayTournamentsMissionPlayerMustEnumConverter( constants.PlayTournamentsMissionPlayerMust ).CreateId( mission.PlayerMust.Value ) );
            }

            return transport;
        }
    }
}
