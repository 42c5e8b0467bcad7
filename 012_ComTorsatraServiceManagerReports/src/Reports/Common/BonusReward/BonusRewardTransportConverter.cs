/*
 * Converts bonus rewards from transport objects into their business-logic classes. A single
 * transport or an array maps to null when the input is null. Otherwise each element goes through
 * GetReward, which picks the matching class by runtime type and lets its constructor resolve
 * server data such as session settings, dictionaries, group names and tournament captions. The
 * summable wrapper is built only from a non-null list, so a null array yields null rather than an
 * empty collection.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal static class BonusRewardTransportConverter
    {
        public static BLBonusReward GetBonusReward(TBonusReward transport, IServer server)
        {
            return transport == null
                ? null
                : GetReward(transport, server);
        }

        public static IReadOnlyList<BLBonusReward> GetBonusRewards(TBonusReward[] transport, IServer server)
        {
            return transport == null
                ? null
                : transport.Select(bonus => GetReward(bonus, server)).ToList();
        }

        public static SummableValues<BLBonusReward> GetBonusRewardSummableValues(
            TBonusReward[] transport, IServer server)
        {
            // An empty array gives an empty list, which is still wrapped.
            IReadOnlyList<BLBonusReward> rewards = GetBonusRewards(transport, server);

            return
                rewards == null
                    ? null
                    : new SummableValues<BLBonusReward>(rewards);
        }

        private static BLBonusReward GetReward(TBonusReward transport, IServer server)
        {
            // Exclude and include group transports map to classes that share
            // PlayerGroupBonusReward. Money is the only branch whose result sums by amount instead
            // of by count.
            if (transport is TExcludeFromGroupBonusReward excludeFromGroupBonusReward)
            {
                return new BLExcludeFromGroupBonusReward(excludeFromGroupBonusReward, server);
            }

            if (transport is TIncludeToGroupBonusReward includeToGroupBonusReward)
            {
                return new BLIncludeToGroupBonusReward(includeToGroupBonusReward, server);
            }

            if (transport is TMoneyBonusReward moneyBonusReward)
            {
                return new BLMoneyBonusReward(moneyBonusReward, server);
            }

            if (transport is TOfflineBonusReward offlineBonusReward)
            {
                return new BLOfflineBonusReward(offlineBonusReward, server);
            }

            if (transport is TTicketToSpecificTournamentBonusReward ticketToSpecificTournamentBonusReward)
            {
                return new BLTicketToSpecificTournamentBonusReward(ticketToSpecificTournamentBonusReward, server);
            }

            if (transport is TTicketToTournamentSettingsBonusReward ticketToTournamentSettingsBonusReward)
            {
                return new BLTicketToTournamentSettingsBonusReward(ticketToTournamentSettingsBonusReward, server);
            }

            if (transport is TUpgradeCpLevelBonusReward upgradeCpLevelBonusReward)
            {
                return new BLUpgradeCpLevelBonusReward(upgradeCpLevelBonusReward, server);
            }

            if (transport is TRandomBonusReward randomBonusReward)
            {
                return new BLRandomBonusReward(randomBonusReward, server);
            }

            // Any transport type without a branch above, including null, ends here. The message
            // embeds the transport's ToString text.
            throw new TorsatraException($"Unsupported bonus reward type: {transport}");
        }
    }
}
