/*
 * Builds a grouped three-state combo selector over tournament attributes. The groups, included
 * attributes and excluded attributes named by the tournament selector attributes go to
 * AttributeGroupBuilder, together with converters from the enums to server GUIDs. The builder maps
 * the session's tournament attribute groups to a dictionary from group GUID to attribute GUIDs.
 * AttributeGroupedComboDictionary turns that dictionary into combo items from three named server
 * dictionaries before Init receives them. The parameterless constructor, Create and CopyTo work
 * together so that copies keep the selector attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter
{
	internal class TournamentGroupAttributesMultiSelector : ThreeStateGroupedComboItemsMultiSelector<BLBaseGUID, string>
	{
		/// <summary>
		/// This is read by the Get* helpers during construction and handed to copies in CopyTo.
		/// </summary>
		private SelectorAttribute[] selectorAttributes;

		/// <summary>
		/// This constructor is reserved for Create. selectorAttributes stays unset until CopyTo
		/// assigns it.
		/// </summary>
		protected TournamentGroupAttributesMultiSelector()
		{
		}

		public TournamentGroupAttributesMultiSelector(SelectorParameters parameters)
		{
			selectorAttributes = parameters.Attributes;

			// The constructor needs at least one attribute derived from
			// TournamentGroupSourceSelectorAttribute. Group, include and exclude attributes may be
			// combined freely.
			if (!selectorAttributes.Any(attribute => attribute is TournamentGroupSourceSelectorAttribute))
			{
				throw new TorsatraException(
					"Wrong selector attribute. Use one of the attributes: TournamentGroupSelectorAttribute, IncludeTournamentGroupSelectorAttribute, ExcludeTournamentGroupSelectorAttribute");
			}

			var sessionData = SessionDataCache.Instance[parameters.Server];
			var serverDictionaries = AllDictionaries.Instance.GetDictionaries(parameters.Server);

			var tableAttributeGroupsConverter =
				new TournamentAttributeGroupsEnumConverter(sessionData.Constants.TournamentAttributeGroups);

			var attributeEnumConverter = new TournamentAttributeEnumConverter(sessionData.Constants.TournamentAttributeIds);

			IEnumerable<DictionaryEntryGroup> attributeGroups = sessionData.TournamentAttributeGroups;

			// The helpers are evaluated here, after selectorAttributes has been assigned.
			var sequenceBuilder = new AttributeGroupBuilder<TournamentAttributeGroup, TournamentAttribute>(
				tableAttributeGroupsConverter,
				attributeEnumConverter,
				GetGroups(),
				GetIncludedAttributes(),
				GetExcludedAttributes()
			);

			var dictionary = new AttributeGroupedComboDictionary(
				serverDictionaries,
				"DYID_TOURNAMENT_ATTRIBUTE_GROUPS",
				"DYID_TOURNAMENT_ATTRIBUTES",
				"DYID_TOURNAMENT_ATTRIBUTES_SHORT_NAMES"
			);

			Dictionary<BLBaseGUID, ICollection<BLBaseGUID>> groupsSequences = sequenceBuilder
				.CreateSequenceOfAttributes(attributeGroups);

			Init(dictionary.CreateComboDictionary(groupsSequences));
		}

		/// <summary>
		/// Merges AttributeGroups from every TournamentGroupSelectorAttribute in attribute order,
		/// keeping any repeats. The result is empty when none is present.
		/// </summary>
		private IReadOnlyList<TournamentAttributeGroup> GetGroups()
		{
			return selectorAttributes
				.OfType<TournamentGroupSelectorAttribute>()
				.SelectMany(selectorAttribute => selectorAttribute.AttributeGroups)
				.ToList();
		}

		private IReadOnlyList<TournamentAttribute> GetIncludedAttributes()
		{
			return selectorAttributes
				.OfType<IncludeTournamentGroupSelectorAttribute>()
				.SelectMany(selectorAttribute => selectorAttribute.IncludeAttributes)
				.ToList();
		}

		/// <summary>
		/// For example, exclude attributes listing one and two values give a three-item list.
		/// </summary>
		private IReadOnlyList<TournamentAttribute> GetExcludedAttributes()
		{
			return selectorAttributes
				.OfType<ExcludeTournamentGroupSelectorAttribute>()
				.SelectMany(selectorAttribute => selectorAttribute.ExcludeAttributes)
				.ToList();
		}

		protected override ThreeStateGroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
		{
			return new TournamentGroupAttributesMultiSelector();
		}

		protected override void CopyTo(ThreeStateGroupedComboItemsMultiSelector<BLBaseGUID, string> selector)
		{
			// The cast only holds for instances from Create. Both selectors then point at the same
			// array.
			base.CopyTo(selector);

			((TournamentGroupAttributesMultiSelector)selector).selectorAttributes = selectorAttributes;
		}
	}
}
