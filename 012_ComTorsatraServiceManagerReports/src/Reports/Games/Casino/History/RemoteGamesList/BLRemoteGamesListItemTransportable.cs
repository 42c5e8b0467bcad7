/*
 * Wraps one RemoteGamesReport row so it can be sent as a TRemoteGamesListItem, copying its totals,
 * name, remote system and session count through the TLConverter helpers.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
    internal class BLRemoteGamesListItemTransportable : BLBaseLogicTransportable<TRemoteGamesListItem>
    {
        private readonly bool enabled;

        private readonly RemoteGamesReport item;

        public BLRemoteGamesListItemTransportable(RemoteGamesReport item, bool enabled) : base(item.Guid)
        {
            this.item = item;
            // Kept apart from the item so that the caller decides which enabled value is sent,
            // whatever the item's own Enabled property holds.
            this.enabled = enabled;
        }

        protected override TRemoteGamesListItem ConverToTransport()
        {
            // Only these fields are filled; the report's image, face and game type are not carried
            // into the transport.
            return new TRemoteGamesListItem
            {
                buyInSum = TLConverter.PrepareMoney(item.BuyInSum),
                betSum = TLConverter.PrepareMoney(item.BetSum),
                winSum = TLConverter.PrepareMoney(item.WinSum),
                houseRevenueSum = TLConverter.PrepareMoney(item.HouseRevenueSum),
                name = item.Name,
                payoutSum = TLConverter.PrepareMoney(item.PayoutSum),
                remoteSystemGuid = TLConverter.PrepareGuid(item.RemoteSystemGuid),
                remoteSystemName = item.RemoteSystemName,
                sessionsCount = item.SessionsCount,
                enabled = enabled,
            };
        }
    }
}
