/*
 * A read-only record of a player's activity on a remote system, built from plain values and
 * converted to a `TRemoteActivityHistory` transport. The constructor wraps each raw decimal in
 * `Money` tied to the same wallet. `ConverToTransport` then maps every field through `TLConverter`
 * and nests the remote system's ID and name in a `TRemoteSystem`.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
    internal class BLRemoteActivity : BLBaseLogicTransportable<TRemoteActivityHistory>
    {
        private readonly BLBaseGUID remoteSystemId;
        private readonly string remoteSystemName;
        private readonly BLBaseGUID activity;
        private readonly Money amount;
        private readonly Money bets;
        private readonly Money bonusBets;
        private readonly Money wins;
        private readonly Money houseRevenue;
        private readonly string comment;
        private readonly BLPlayer player;
        private readonly BLBaseGUID walletId;

        public BLRemoteActivity(BLPlayer player, BLBaseGUID remoteSystemId, string remoteSystemName,
            BLBaseGUID activity, BLBaseGUID walletId, decimal amount, decimal bets,
            decimal bonusBets, decimal wins, decimal houseRevenue, string comment)
        {
            this.remoteSystemId = remoteSystemId;
            this.remoteSystemName = remoteSystemName;
            this.activity = activity;
            // All five amounts share `walletId` and the same `false` flag, so they are always in
            // one wallet's currency; for example `amount` 10 and `wins` 4 both become `Money` of
            // that wallet.
            this.amount = new Money(amount, walletId, false);
            this.bets = new Money(bets, walletId, false);
            this.bonusBets = new Money(bonusBets, walletId, false);
            this.wins = new Money(wins, walletId, false);
            this.houseRevenue = new Money(houseRevenue, walletId, false);
            this.comment = comment;
            this.player = player;
            this.walletId = walletId;
        }

        protected override TRemoteActivityHistory ConverToTransport()
        {
            var transport = new TRemoteActivityHistory();
            // The system name is copied as is, while `comment` goes through `PrepareString`.
            var system = new TRemoteSystem
            {
                guid = TLConverter.PrepareGuid(remoteSystemId),
                name = remoteSystemName
            };
            transport.system = system;
            transport.activity = TLConverter.PrepareGuid(activity);
            transport.amount = TLConverter.PrepareMoney(amount);
            transport.bets = TLConverter.PrepareMoney(bets);
            transport.bonusBets = TLConverter.PrepareMoney(bonusBets);
            transport.wins = TLConverter.PrepareMoney(wins);
            transport.houseRevenue = TLConverter.PrepareMoney(houseRevenue);
            transport.comment = TLConverter.PrepareString(comment);
            // `player` is dereferenced without a check, so a null player passed to the constructor
            // only fails here, as a `NullReferenceException` during conversion.
            transport.player = player.GetPlayer();
            transport.wallet = TLConverter.PrepareGuid(walletId);

            return transport;
        }
    }
}
