/*
 * Wraps a transport attribute group as an identifiable object with a name and one settings entry
 * per attribute. The settings are built once in the constructor using the type, importance and
 * value-importance id tables from the constants.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes {
    public class GroupPlayerAttributes: BLBaseIdentifiableObject<TPlayerAttributeGroup> {
        public GroupPlayerAttributes(TPlayerAttributeGroup group, BLConstants constants)
            : base(group) {
            Name = group.name;
            // ToList builds the settings once, so later lookups compare the same objects. An empty
            // attribute list gives an empty collection, and a null one makes Select throw.
            PlayerAttributeSettings = group.attributes
                .Select(attributeSettings => new PlayerAttributeSettings(
                    attributeSettings,
                    constants.PlayerAttributeTypesIds,
                    constants.PlayerAttributeImportanceIds,
                    constants.PlayerAttributeValueImportanceIds)
                ).ToList();
        }

        public string Name { get; }
        public IReadOnlyCollection<PlayerAttributeSettings> PlayerAttributeSettings { get; }
    }
}
