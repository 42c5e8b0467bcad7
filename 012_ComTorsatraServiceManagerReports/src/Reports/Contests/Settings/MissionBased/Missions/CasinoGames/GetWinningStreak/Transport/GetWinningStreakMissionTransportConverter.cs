/*
 * Converts winning-streak casino missions between their transport object and the business mission
 * in both directions. Only the rounds count is mapped here; the casino-game base converter adds
 * the games filter and the per-currency minimum bet per round.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using CurrencyConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak.Transport;

class GetWinningStreakMissionTransportConverter : CasinoGameMissionTransportConverter<TGetWinningStreakInCasinoGamesMission, GetWinningStreakMission>
{
   
    protected override GetWinningStreakMission CreateMission(TGetWinningStreakInCasinoGamesMission transport, BLConstants constants)
    {
        return new GetWinningStreakMission(GetMissionNames(transport), transport.rounds);
    }

    /// <summary>
    /// Only rounds is set here. CasinoGameMissionTransportConverter.CreateTransport fills in the
    /// games filter and the minimum bet per round after its own base call returns.
    /// </summary>
    protected override TGetWinningStreakInCasinoGamesMission CreateMissionTransport(GetWinningStreakMission mission, BLConstants constants)
    {
        return new TGetWinningStreakInCasinoGamesMission { rounds = mission.Rounds};
    }
}
