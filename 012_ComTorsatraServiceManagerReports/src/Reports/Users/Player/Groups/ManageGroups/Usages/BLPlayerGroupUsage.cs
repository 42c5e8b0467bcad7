/*
 * Turns a transport player group usage into a business object with converted Guid and Type values
 * and a display name used by ToString.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using System;
using TTransportPlayerGroupUsage = Com.Torsatra.ServiceManager.TransportLayer.TPlayerGroupUsage;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.Usages
{
    internal class BLPlayerGroupUsage
    {
        private readonly string name;

        public BLPlayerGroupUsage(TTransportPlayerGroupUsage transport, IServer server)
        {
            Guid = TLConverterBase.GetBaseGUID(transport.guid);
            Type = TLConverterBase.GetBaseGUID(transport.type);
            // An empty or null transport name falls back to the entry for Type in the
            // "DYID_PLAYER_GROUP_USAGE_TYPE" dictionary.
            name = !string.IsNullOrEmpty(transport.name)
                ? transport.name
                : AllDictionaries.Instance.GetDictionary("DYID_PLAYER_GROUP_USAGE_TYPE", server)[Type];
        }

        public BLBaseGUID Guid { get; }
        public BLBaseGUID Type { get; }

        public override string ToString() => name;
    }
}
