/*
 * Builds a grouped three-state multi-selector of player attribute values for one server. The
 * public constructor makes a type converter from the session constants. It then builds the groups
 * from the session's attribute settings and the server's attribute type dictionary, and hands them
 * to base Init. Each group is keyed by the display name of an attribute type and holds one combo
 * item per possible value. Copies made through Create and CopyTo share the source's converter.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
    internal class PlayerAttributesMultiSelector : ThreeStateGroupedComboItemsMultiSelector<PlayerAttributeItem, string>
    {
        /// <summary>
        /// Not readonly because CopyTo assigns it on the copy made by the parameterless
        /// constructor.
        /// </summary>
        private PlayerAttributeTypeEnumConverter playerAttributeTypeEnumConverter;

        /// <summary>
        /// Used only by Create; the converter and groups are filled in afterwards by CopyTo.
        /// </summary>
        private PlayerAttributesMultiSelector()
        {
        }

        public PlayerAttributesMultiSelector(SelectorParameters parameters)
        {
            IServer server = parameters.Server;
            var sessionData = SessionDataCache.Instance[server];
            var dictionaries = AllDictionaries.Instance.GetDictionaries(server);

            playerAttributeTypeEnumConverter = new PlayerAttributeTypeEnumConverter(sessionData.Constants.PlayerAttributeTypesIds);

            var itemsDictionary = CreateGroupedAttributes(sessionData, dictionaries);

            base.Init(itemsDictionary);
        }

        private Dictionary<string, IReadOnlyList<ComboDictionaryItem<PlayerAttributeItem>>> CreateGroupedAttributes(
            BLSessionData sessionData, ServerDictionaries dictionaries)
        {
            // Maps each attribute type to the name used as its group key; a type missing from it
            // makes the indexer below throw.
            var attributeTypeDictionary =
                playerAttributeTypeEnumConverter.ConvertDictionary(dictionaries.GetDictionary("DYID_PLAYER_ATTRIBUTE_TYPE"));

            var attributesSettings = sessionData.GroupPlayerAttributes
                .SelectMany(attributes => attributes.PlayerAttributeSettings)
                .ToList();

            Dictionary<string, IReadOnlyList<ComboDictionaryItem<PlayerAttributeItem>>> itemsDictionary =
                new Dictionary<string, IReadOnlyList<ComboDictionaryItem<PlayerAttributeItem>>>();

            foreach (var setting in attributesSettings)
            {
                // Favorite-game settings get no group in this selector.
                if (setting.AttributeType == PlayerAttributeType.FavoriteGame)
                {
                    continue;
                }

                var groupName = attributeTypeDictionary[setting.AttributeType];

                var items = setting.PossibleValues
                    .Select(attribute => CreateComboDictionaryItem(setting, attribute))
                    .ToList();

                // Add throws if two settings give the same group name, for example the same
                // attribute type appearing in two setting groups.
                itemsDictionary.Add(groupName, items);
            }

            return itemsDictionary;
        }

        private ComboDictionaryItem<PlayerAttributeItem> CreateComboDictionaryItem(PlayerAttributeSettings attributeSettings,
            PlayerCodifiedAttributeValue possibleValue)
        {
            // Important attributes also show their short name, for example "Name (SN)".
            var name = attributeSettings.AttributeImportance == PlayerAttributeImportance.Important
                ? possibleValue.Name + " (" + possibleValue.ShortName + ")"
                : possibleValue.Name;

            return new ComboDictionaryItem<PlayerAttributeItem>(
                new PlayerAttributeItem(playerAttributeTypeEnumConverter.CreateId(attributeSettings.AttributeType), possibleValue.Code),
                name);
        }

        protected override ThreeStateGroupedComboItemsMultiSelector<PlayerAttributeItem, string> Create()
        {
            return new PlayerAttributesMultiSelector();
        }

        protected override void CopyTo(ThreeStateGroupedComboItemsMultiSelector<PlayerAttributeItem, string> selector)
        {
            // The base copies its own state; the converter has to be set here, or the copy keeps a
            // null converter.
            base.CopyTo(selector);
            ((PlayerAttributesMultiSelector)selector).playerAttributeTypeEnumConverter = playerAttributeTypeEnumConverter;
        }
    }
}
