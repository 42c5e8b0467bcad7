/*
 * Base transport converter for casino-game missions. It adds the games filter GUID and the
 * per-currency minimum bet per round on top of the generic mission converter, in both directions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.Transport;

internal abstract class CasinoGameMissionTransportConverter<T, V> : MissionTransportConverter<T, V>  
    where V: CasinoGameMission
    where T: TAbstractCasinoGameMission
{
    /// <summary>
    /// Runs the generic initialisation first, then copies the casino-specific fields from the
    /// transport onto the mission.
    /// </summary>
    protected override void Init (V mission, T transport, IServer server)
    {
        base.Init( mission, transport, server);
        mission.GamesFilterId = TLConverterBase.GetBaseGUID(transport.gamesFilter);
        mission.MinBetPerRound = TLConverter.GetCurrencyMoneysArray(transport.minBetPerRound);
    }

    /// <summary>
    /// The cast relies on the generic converter returning the T instance; any other type makes it
    /// throw InvalidCastException. The two casino fields are set afterwards, on top of whatever the
    /// derived converter filled in.
    /// </summary>
    public override TAbstractMission CreateTransport(V mission, BLConstants constants)
    {
        var transport = (T) base.CreateTransport( mission, constants);
        transport.gamesFilter = TLConverter.PrepareGuid(mission.GamesFilterId);
        transport.minBetPerRound = TLConverter.PrepareCurrencyMoneysArray(mission.MinBetPerRound);
        return transport;
    }

}
