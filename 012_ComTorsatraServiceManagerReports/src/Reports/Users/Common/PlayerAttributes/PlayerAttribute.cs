/*
 * Turns a transport player attribute into display values by looking up its type in the server's
 * session constants. From that it finds the type name, the settings entry for the type, any coded
 * value, the importance and the group that owns the attribute.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes {
    internal class PlayerAttribute {
        public PlayerAttribute(TPlayerAttribute transport, IServer server) {
            {
                var constants = SessionDataCache.Instance[server];
                // Flattens the settings from all groups so the type can be found without knowing
                // its group.
                var attributeTypeSettingsList = constants.GroupPlayerAttributes
                    .SelectMany(attributes => attributes.PlayerAttributeSettings).ToList();
                var enumConverter = new PlayerAttributeTypeEnumConverter(constants.Constants.PlayerAttributeTypesIds);
                
                var accessor = AllDictionaries.Instance.GetDictionaries(server);
                var names = enumConverter.ConvertDictionary(accessor.GetDictionary("DYID_PLAYER_ATTRIBUTE_TYPE"));

                var attributeType = enumConverter.CreateEnum(TLConverterBase.GetBaseGUID(transport.type));
                AttributeTypeName = names[attributeType];
                TextValue = transport.textValue;
                var guidValue = TLConverterBase.GetBaseGUID(transport.guidValue);
                // Exactly one settings entry across all groups must match the type; none or
                // several make Single throw.
                var attributeTypeSettings = attributeTypeSettingsList.Single(attribute => attribute.AttributeType.Equals(attributeType));
                // An attribute with no GUID, or with a code not among the possible values, gets a
                // null PossibleValue, and the formatter then shows TextValue.
                PossibleValue = guidValue != null
                    ? attributeTypeSettings.PossibleValues.FirstOrDefault(value => value.Code.Equals(guidValue))
                    : null;
                AttributeImportance = attributeTypeSettings.AttributeImportance;
                // Finds the group whose settings hold this same entry; Single again needs exactly
                // one such group.
                GroupId = constants.GroupPlayerAttributes
                    .Single(attribute => attribute.PlayerAttributeSettings.Contains(attributeTypeSettings)).Guid;
            }
        }

        public string TextValue { get; }
        public PlayerAttributeImportance AttributeImportance { get; }
        public string AttributeTypeName { get; }
        public PlayerCodifiedAttributeValue PossibleValue { get; }
        public BLBaseGUID GroupId { get; }
    }
}
