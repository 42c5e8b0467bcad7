/*
 * Holds a tournament jackpot's win chance, its payout settings per wallet and its pool
 * distributions, and converts them to and from their transport form. The constructor that takes
 * only a server builds defaults from the cached session data. The other constructor copies each
 * transport entry into a new object, and CreateTransport turns each list back into a transport
 * array.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
    internal class BLTournamentJackpotSettings : BLAbstractJackpotSettings
    {
        public BLTournamentJackpotSettings(IServer server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            ChanceToWinJackpotPercent = 0.001m;

            // One payout setting is made for each wallet type with the General attribute, and each
            // starts from that class's single default buy-in entry.
            ICollection<BLBaseGUID> walletTypeIds = sessionData.GetWalletTypes(WalletAttributes.General).Keys;
            PayoutSettings = walletTypeIds
                .Select(wallet => new BLTournamentJackpotWalletPayoutSettings(wallet))
                .ToList();

            // The percents of each default distribution sum to 100: 75 plus 25 plus 0 for two
            // seats, and 75 plus 15 plus 10 for three.
            PoolDistribution = new List<BLTournamentJackpotPoolDistribution>
            {
                new BLTournamentJackpotPoolDistribution(
                    2,
                    new[] {75m, 25m, 0m}
                ),
                new BLTournamentJackpotPoolDistribution(
                    3,
                    new[] {75m, 15m, 10m}
                )
            };
        }

        public BLTournamentJackpotSettings(TTournamentJackpotSettings transport, IServer server)
        {
            ChanceToWinJackpotPercent = TLConverter.GetDecimal(transport.chanceToWinJackpotPercent);
            // A null payoutSettings or poolDistribution array in the transport makes Select throw
            // here.
            PayoutSettings = transport.payoutSettings
                .Select(setting => new BLTournamentJackpotWalletPayoutSettings(setting))
                .ToList();
            PoolDistribution = transport.poolDistribution
                .Select(distribution => new BLTournamentJackpotPoolDistribution(distribution))
                .ToList();
        }

        public decimal ChanceToWinJackpotPercent { get; set; }

        /// <summary>
        /// There is no setter, so the collection itself is fixed once built, though its contents
        /// can change.
        /// </summary>
        public ICollection<BLTournamentJackpotWalletPayoutSettings> PayoutSettings { get; }

        public ICollection<BLTournamentJackpotPoolDistribution> PoolDistribution { get; set; }

        public override TAbstractJackpotSettings CreateTransport()
        {
            return new TTournamentJackpotSettings
            {
                chanceToWinJackpotPercent = TLConverter.PrepareDecimal(ChanceToWinJackpotPercent),
                payoutSettings = TLConverter.PrepareBizObjectListToTransportArray<TTournamentJackpotWalletPayoutSettings, BLTournamentJackpotWalletPayoutSettings>(PayoutSettings),
                poolDistribution = TLConverter.PrepareBizObjectListToTransportArray<TTournamentJackpotPoolDistribution, BLTournamentJackpotPoolDistribution>(PoolDistribution)
            };
        }
    }
}
