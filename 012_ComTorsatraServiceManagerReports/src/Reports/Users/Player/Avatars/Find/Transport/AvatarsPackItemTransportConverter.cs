/*
 * Converts between server TAvatarsPackComboItem records and AvatarsPackItem objects in both
 * directions. Reading maps objState 3 to Deleted regardless of status; otherwise it translates the
 * status GUID through per-server status ids from the session cache. Writing sends back the id,
 * name and status GUID. The constructor wraps a single conversion in Value, while static overloads
 * convert whole collections.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find.Transport
{
    public class AvatarsPackItemTransportConverter
    {
        public AvatarsPackItemTransportConverter(TAvatarsPackComboItem transport, IServer server)
        {
            this.Value = Create(transport, server);
        }

        public AvatarsPackItem Value { get; }

        private static AvatarsPackItem Create(TAvatarsPackComboItem transport, IServer server)
        {
            var id = transport.guid.GetBaseGUID();
            AvatarsPackStatus status;
            // objState 3 takes priority, so the status GUID is not consulted at all for such
            // items.
            if (transport.objState == 3)
            {
                status = AvatarsPackStatus.Deleted;
            }
            else
            {
                // A status converter is built from the session cache on every call, once per item
                // in the list overload.
                var ids = SessionDataCache.Instance[server].Constants.AvatarsPackStatusIds;
                var converter = new AvatarsPackStatusEnumConverter(ids);
                status = converter.CreateEnum(transport.status);
            }

            return new AvatarsPackItem(id, transport.name, status);
        }

        public static IReadOnlyList<AvatarsPackItem> Create(TAvatarsPackComboItem[] items, IServer server)
        {
            if (items is null)
            {
                // A null array yields an empty list, whereas the reverse ConvertToTransport
                // returns null for null input.
                return new List<AvatarsPackItem>();
            }

            return items.Select(item => Create(item, server)).ToList();
        }

        /// <summary>
        /// Only guid, name and status are filled here; objState is left at its default.
        /// </summary>
        private static TAvatarsPackComboItem ConvertToTransport(AvatarsPackItem item, IServer server)
        {
            var ids = SessionDataCache.Instance[server].Constants.AvatarsPackStatusIds;
            var converter = new AvatarsPackStatusEnumConverter(ids);
            return new TAvatarsPackComboItem
            {
                guid = item.Id.PrepareGuid(),
                name = item.Name,
                status = converter.CreateId(item.Status).PrepareGuid()
            };
        }

        public static TAvatarsPackComboItem[] ConvertToTransport(IEnumerable<AvatarsPackItem> items, IServer server)
        {
            if (items is null)
            {
                return null;
            }

            return items.Select(item => ConvertToTransport(item, server)).ToArray();
        }
    }
}
