/*
 * Converts the old-player limits of a promo code between the transport form and the business-layer
 * form. Create needs an IServer because user and player-group entries become BLUser and
 * BLPlayerGroupName objects built with it. CreateTransport needs no server, since each user and
 * group builds its own transport object. Sex types and CP levels travel as GUID lists in both
 * directions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Transport
{
    /// <summary>
    /// Turns a transferred old-player filter into the business-layer filter and back; each list is
    /// copied only when it has entries, so an empty or missing list leaves that criterion unset.
    /// </summary>
    internal static class PromoCodeLimitsOldPlayersFilterTransportConverter
    {
        /// <summary>
        /// Extension on the transport object. Sex types and CP levels go through
        /// TLConverterBase.GetGUIDsList, while users and groups are wrapped one by one together
        /// with the server.
        /// </summary>
        public static PromoCodeLimitsOldPlayersFilter Create(this TPromoCodeLimitsOldPlayersFilter transport,
            IServer server)
        {
            var result = new PromoCodeLimitsOldPlayersFilter();
            if (! CollectionUtils.IsEmpty(transport.allowedSexTypes))
            {
                var sexTypes = TLConverterBase.GetGUIDsList(transport.allowedSexTypes);

                result.SetAllowedSexTypes(sexTypes);
            }

            if (! CollectionUtils.IsEmpty(transport.allowedUsers))
            {
                // ToList runs the projection once, so the filter gets a concrete list rather than
                // a lazy query that would build new BLUser objects each time it is read.
                var users = transport.allowedUsers.Select(user => new BLUser(user, server)).ToList();

                result.SetAllowedUsers(users);
            }

            if (! CollectionUtils.IsEmpty(transport.requiredCpLevel))
            {
                var cpLevels = TLConverterBase.GetGUIDsList(transport.requiredCpLevel);

                result.SetRequiredLevel(cpLevels);
            }

            if (! CollectionUtils.IsEmpty(transport.requiredPlayerGroup))
            {
                // Same pattern as users: each group entry becomes a BLPlayerGroupName bound to the
                // server, and ToList materializes the result.
                var groups = transport.requiredPlayerGroup.Select(
                    group => new BLPlayerGroupName(group, server))
                    .ToList();

                result.SetRequiredPlayerGroup(groups);
            }

            return result;
        }

        /// <summary>
        /// Builds the transport back from the filter; an empty list is sent as null.
        /// </summary>
        public static TPromoCodeLimitsOldPlayersFilter CreateTransport(this PromoCodeLimitsOldPlayersFilter filter)
        {
            // Users and player groups are checked with Any() here, while sex types and levels rely
            // on PrepareGuidArray for their conversion.
            return new TPromoCodeLimitsOldPlayersFilter
            {
                allowedSexTypes = filter.AllowedSexTypes.PrepareGuidArray(),
                allowedUsers = filter.AllowedUsers.Any() ? filter.AllowedUsers.Select(user => user.CreateTransport()).ToArray() : null,
                requiredCpLevel = filter.RequiredLevel.PrepareGuidArray(),
                requiredPlayerGroup = filter.RequiredPlayerGroup.Any() ? filter.RequiredPlayerGroup.Select(group => group.CreateTransport()).ToArray() : null
            };
        }
    }
}
