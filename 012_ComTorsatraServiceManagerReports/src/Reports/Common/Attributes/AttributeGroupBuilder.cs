/*
 * Turns a grouped attribute configuration into a map from group id to the attribute ids to show.
 * The constructor converts the chosen groups and the include and exclude lists from enum values to
 * ids once. CreateSequenceOfAttributes then keeps only the chosen groups and filters the entries
 * of each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;

/// <summary>
/// AttributeGroupBuilder Class
/// </summary>
internal partial class AttributeGroupBuilder<GroupEnum, AttributeEmum> where GroupEnum : Enum
    where AttributeEmum : Enum
{
    private readonly IReadOnlyList<BLBaseGUID> attributeGroups;
    private readonly IReadOnlyList<BLBaseGUID> includeAttributes;
    private readonly IReadOnlyList<BLBaseGUID> excludeAttributes;

    public AttributeGroupBuilder(
        EnumConverter<GroupEnum, BLBaseGUID> groupEnumConverter,
        EnumConverter<AttributeEmum, BLBaseGUID> attributeEnumConverter,
        IReadOnlyList<GroupEnum> attributeGroups,
        IReadOnlyList<AttributeEmum> includeAttributes,
        IReadOnlyList<AttributeEmum> excludeAttributes
        )
    {
        this.attributeGroups = groupEnumConverter.CreateIdsList(attributeGroups);
        this.includeAttributes = attributeEnumConverter.CreateIdsList(includeAttributes);
        this.excludeAttributes = attributeEnumConverter.CreateIdsList(excludeAttributes);
    }

    /// <summary>
    /// ToDictionary throws if two kept groups share a GroupId, since keys must be unique.
    /// </summary>
    public Dictionary<BLBaseGUID, ICollection<BLBaseGUID>> CreateSequenceOfAttributes(
        IEnumerable<DictionaryEntryGroup> groupedAttributeConfig)
    {
        return groupedAttributeConfig
            .Where(IsAddGroup)
            .Select(GetGroupedAttributes)
            .ToDictionary(group => @group.Key, group => @group.Value);
    }

    /// <summary>
    /// A group is accepted when it is one of the groups the builder was given.
    /// </summary>
    private bool IsAddGroup(DictionaryEntryGroup attributeGroup)
    {
        return attributeGroups.Contains(attributeGroup.GroupId);
    }

    private KeyValuePair<BLBaseGUID, ICollection<BLBaseGUID>> GetGroupedAttributes(DictionaryEntryGroup attributeGroup)
    {
        return new KeyValuePair<BLBaseGUID, ICollection<BLBaseGUID>>(attributeGroup.GroupId, GetAttribute(attributeGroup.EntryIds.ToList()));
    }

    /// <summary>
    /// Include wins over exclude. If any entry of the group is in the include list, only included
    /// entries are kept; otherwise every entry not in the exclude list is kept. For example,
    /// entries A, B, C with include [B] and exclude [C] give [B], while include [D] gives [A, B].
    /// </summary>
    private ICollection<BLBaseGUID> GetAttribute(ICollection<BLBaseGUID> attributes)
    {
        if (!includeAttributes.Any(attributes.Contains))
        {
            return attributes.Where(attribute => !excludeAttributes.Contains(attribute)).ToList();
        }

        return attributes.Where(attribute => includeAttributes.Contains(attribute)).ToList();
    }
}
