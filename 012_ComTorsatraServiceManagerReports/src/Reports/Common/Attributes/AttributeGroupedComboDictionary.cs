/*
 * Builds labelled combo items from a group-to-attributes map such as AttributeGroupBuilder
 * returns. Each group id is replaced by its name from the group dictionary. Each attribute id
 * becomes an item labelled with its full name and short name, both read from server dictionaries
 * fetched once in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;

/// <summary>
/// AttributeGroupedComboDictionary Class
/// </summary>
internal class AttributeGroupedComboDictionary
{
    private readonly GUIDDictionary groupDictionary;
    private readonly GUIDDictionary attributeDictionary;
    private readonly GUIDDictionary attributeShortNameDictionaty;

    public AttributeGroupedComboDictionary(ServerDictionaries serverDictionaries,string groupDictionaryId, string attributeDictionaryId, string attributeShortNameDictionatyId)
    {
        groupDictionary = serverDictionaries.GetDictionary(groupDictionaryId);
        attributeDictionary = serverDictionaries.GetDictionary(attributeDictionaryId);
        attributeShortNameDictionaty = serverDictionaries.GetDictionary(attributeShortNameDictionatyId);
    }

    public Dictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> CreateComboDictionary(
        Dictionary<BLBaseGUID, ICollection<BLBaseGUID>> sequenceOfAttributes)
    {
        // Keys are group names rather than ids, so two groups with the same display name make
        // ToDictionary throw.
        return sequenceOfAttributes.ToDictionary(attributeGroup => groupDictionary[attributeGroup.Key], attributes => ConvertToComboDictionaryItems(attributes.Value));
    }

    private IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> ConvertToComboDictionaryItems(IEnumerable<BLBaseGUID> attributes)
    {
        return attributes.Select(value => new ComboDictionaryItem<BLBaseGUID>(value, CombineFullShortName(value))).ToList();
    }

    /// <summary>
    /// The label is the full name followed by the short name in parentheses: full name "Level" and
    /// short name "L" give "Level (L)".
    /// </summary>
    private string CombineFullShortName(BLBaseGUID attributeId)
    {
        string fullName = attributeDictionary[attributeId];
        string shortName = attributeShortNameDictionaty[attributeId];
        return $"{fullName} ({shortName})";
    }
}
