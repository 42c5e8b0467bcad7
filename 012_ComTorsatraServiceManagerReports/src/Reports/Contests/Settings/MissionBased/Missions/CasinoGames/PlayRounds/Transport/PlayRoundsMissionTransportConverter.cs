/*
 * Converts play-rounds missions to and from their transport object, mapping only the rounds count.
 * The casino-game base converter copies the games filter and the minimum bet per round.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds.Transport;

class PlayRoundsMissionTransportConverter : CasinoGameMissionTransportConverter<TPlayRoundInCasinoGamesMission, PlayRoundsMission>
{
   
    /// <summary>
    /// A transport carrying rounds 0 makes the PlayRoundsMission constructor throw
    /// TorsatraException.
    /// </summary>
    protected override PlayRoundsMission CreateMission(TPlayRoundInCasinoGamesMission transport, BLConstants constants)
    {
        return new PlayRoundsMission(GetMissionNames(transport), transport.rounds);
    }

    /// <summary>
    /// Mission.Rounds is nonzero by construction, so the transport never receives zero from here.
    /// </summary>
    protected override TPlayRoundInCasinoGamesMission CreateMissionTransport(PlayRoundsMission mission, BLConstants constants)
    {
        return new TPlayRoundInCasinoGamesMission { rounds = mission.Rounds };
    }
}
