/*
 * Chooses the view model for a report layout item from its property type. Specific report filter
 * types get dedicated view models, each built with a repository or service bound to the given
 * server. Every other type falls back to base Create. Upload filter properties are matched by
 * interface and then split by their inner element type.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CoarsenedDateTime.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common.Selector.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Common.View.LayoutItems
{
	public class ReportLayoutItemValueViewModelFactory : LayoutItemValueViewModelFactory
	{
		public override ILayoutItemValueViewModel Create(DescWrapper propDesc, object value, IServer server, ValidityData validityData)
		{
			Type type = GetPropertyType(propDesc);

			// Any type implementing IUploadFilterData matches here; value is then cast to read
			// InnerType, so it must be a non-null IUploadFilterData.
			if (typeof(IUploadFilterData).IsAssignableFrom(type))
			{
				Type innerType = ((IUploadFilterData)value).InnerType;
				Type underlyingType = GetUnderlyingType(innerType);

				// The underlying type selects the numeric or string view model; the numeric one
				// also receives innerType itself, and each gets its own UploadFilterDataService.
				if (IsNumeric(underlyingType))
				{
					return new NumericUploadFilterLayoutItemValueViewModel(new UploadFilterDataService(server), validityData, propDesc, innerType, propDesc.UploadFilterDataText);
				}

				if (IsString(underlyingType))
				{
					return new StringUploadFilterLayoutItemValueViewModel(new UploadFilterDataService(server), validityData, propDesc, propDesc.UploadFilterDataText);
				}

				// An inner type that is neither numeric nor string is rejected.
				throw new TorsatraException($"Unsupported type: {type}");
			}

			// The remaining checks use exact type equality, so subclasses of these types go to
			// base Create.
			if (type == typeof(TagTokenFilter))
			{
				return new TagTokensLayoutItemValueViewModel(new UsedTagsRepository(server));
			}

			if (type == typeof(LevelsFilter))
			{
				return new PlayerLevelsSelectorLayoutItemValueViewModel(new PlayerLevelRepository(server));
			}

			if (type == typeof(PermissionsGroupsSelector))
			{
				return new PermissionsGroupsSelectorLayoutItemValueViewModel(new AgentPermissionsGroupRepository(server));
			}

			if (type == typeof(PlayerGroupsSelector))
			{
				return new PlayerGroupsSelectorLayoutItemValueViewModel(new PlayerGroupsRepository(server));
			}

			if (type == typeof(CoarsenedDateTimeRange))
			{
				// Display format, converter options and rolling period types all come from the
				// property description.
				DateTimeGuiConverterOptions dateTimeGuiConverterOptions = GetDateTimeGuiConverterOptions(propDesc);
				return new CoarsenedDateTimeRangeLayoutItemValueViewModel(
					propDesc.DisplayFormat,
					dateTimeGuiConverterOptions,
					GetRollingPeriodTypes(propDesc));
			}

			if (type == typeof(NotesFilter))
			{
				return new PlayerNotesSelectorLayoutItemValueViewModel();
			}

			if (type == typeof(InitiatorFilters))
			{
				// InitiatorFilters properties require InitiatorTypesAttribute; the search service
				// is limited to those types before it is wrapped.
				InitiatorTypesAttribute initiatorTypesAttribute = propDesc.GetAttribute<InitiatorTypesAttribute>();
				if (initiatorTypesAttribute == null)
				{
					throw new ArgumentNullException(nameof(initiatorTypesAttribute));
				}

				FindInitiatorsService findService = new FindInitiatorsService(server);
				findService.SetTypes(initiatorTypesAttribute.InitiatorTypes);
				return new InitiatorFiltersLayoutItemValueViewModel(
					new FindInitiatorsFieldViewModel(findService, new SessionContext(server)));
			}

			if (type == typeof(RemoteAndExternalGamesFilter))
			{
				return new RemoteGamesGroupedMultiSelectorLayoutItemViewModel(new RemoteGamesRepository(server));
			}
			
			// Types not handled above use the base factory.
			return base.Create(propDesc, value, server, validityData);
		}
	}
}
