/*
 * Maps an accumulate-winnings mission to and from its server transport object. Reading builds the
 * mission through its constructor, so a zero wins value in the transport throws TorsatraException.
 * The nullable internal-wallet minimum bet is copied in both directions. Names come from the base
 * class's GetMissionNames.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings.Transport
{
    internal class AccumulateWinningsMissionTransportConverter : CasinoGameMissionTransportConverter<TAccumulateWinningsInCasinoGamesMission, AccumulateWinningsMission>
    {
        protected override AccumulateWinningsMission CreateMission(TAccumulateWinningsInCasinoGamesMission transport, BLConstants constants)
        {
            return new AccumulateWinningsMission(GetMissionNames(transport), TLConverter.GetMoney(transport.wins))
            {
                MinBetPerRoundForInternalWallet = TLConverter.GetDecimalNullable(transport.minBetPerRoundForInternalWallet)
            };
        }

        protected override TAccumulateWinningsInCasinoGamesMission CreateMissionTransport(AccumulateWinningsMission mission, BLConstants constants)
        {
            // Only wins and the internal-wallet minimum bet are filled here.
            return new TAccumulateWinningsInCasinoGamesMission
            {
                wins = TLConverter.PrepareMoney(mission.Wins),
                minBetPerRoundForInternalWallet = TLConverter.PrepareDecimal(mission.MinBetPerRoundForInternalWallet)
            };
        }
    }
}
