/*
 * Maps place-bets missions to and from transport objects. The bets amount and the optional
 * per-round minimum bet for the internal wallet go through the TLConverter helpers, aliased here
 * as CurrencyConverter. The games filter and the per-currency minimum bet per round are handled by
 * the casino-game base converter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using CurrencyConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets.Transport;

class PlaceBetsMissionTransportConverter : CasinoGameMissionTransportConverter<TPlaceBetsInCasinoGamesMission, PlaceBetsMission>
{
   
    /// <summary>
    /// The constructor runs the Bets setter, so a transport whose bets value is zero throws
    /// TorsatraException. The object initializer sets the internal-wallet minimum bet only after
    /// construction.
    /// </summary>
    protected override PlaceBetsMission CreateMission(TPlaceBetsInCasinoGamesMission transport, BLConstants constants)
    {
        return new PlaceBetsMission(GetMissionNames(transport),
            CurrencyConverter.GetMoney(transport.bets, false)) { MinBetPerRoundForInternalWallet = CurrencyConverter.GetDecimalNullable(transport.minBetPerRoundForInternalWallet) };
    }

    /// <summary>
    /// Both amounts are written back through the matching Prepare helpers, so the transport mirrors
    /// what CreateMission reads.
    /// </summary>
    protected override TPlaceBetsInCasinoGamesMission CreateMissionTransport(PlaceBetsMission mission, BLConstants constants)
    {
        return new TPlaceBetsInCasinoGamesMission{ bets = CurrencyConverter.PrepareMoney(mission.Bets), minBetPerRoundForInternalWallet = CurrencyConverter.PrepareDecimal(mission.MinBetPerRoundForInternalWallet)};
    }
}
