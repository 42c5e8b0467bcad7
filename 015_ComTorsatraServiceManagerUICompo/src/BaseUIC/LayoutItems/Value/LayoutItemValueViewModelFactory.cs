/*
 * Chooses and builds the editor view model for one layout item from the type of the property it
 * shows. The constructor merges five static type lists into one ordered lookup list. Create maps
 * the property type to the first list entry it can be assigned to. It then runs a fixed chain of
 * checks on that entry and returns a new view model for the first one that matches. Date editors
 * get converter options and rolling period types from the property description, numeric and string
 * editors get the validity data, and range and pair editors take their inner numeric type from the
 * current value.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Bool;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.CollectionMultiSelector;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.CustomSelector;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Money;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.MultiSelector;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Numeric;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Range;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.SingleSelector;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.String;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.ToggleSwitch;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesGroupedSelector;
using Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector;
using Com.Torsatra.ServiceManager.UIComponents.WPF.TreeMultiSelector;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value
{
	public class LayoutItemValueViewModelFactory
	{
		/// <summary>
		/// Lookup list in fixed order: string, numeric, range, pair, then other types.
		/// GetSupportedType depends on this order when a type can be assigned to more than one
		/// entry.
		/// </summary>
		private readonly List<Type> types;

		/// <summary>
		/// The static readonly lists below are initialized before any instance constructor runs, so
		/// AddRange here always sees them filled even though they are declared later in the class.
		/// </summary>
		public LayoutItemValueViewModelFactory()
		{
			types = new List<Type>();
			types.AddRange(stringTypes);
			types.AddRange(numericTypes);
			types.AddRange(rangeTypes);
			types.AddRange(pairTypes);
			types.AddRange(otherTypes);
		}

		/// <summary>
		/// Returns the first list entry the given type can be assigned to, or the type itself when
		/// none matches. For example, a class derived from BaseRange&lt;int&gt; maps to
		/// BaseRange&lt;int&gt;, and BLIntRange, which sits in both the range and the other list,
		/// resolves through the range list first. A type with no match reaches none of Create's
		/// branches and ends in its exception.
		/// </summary>
		private Type GetSupportedType(Type type)
		{
			Type supportedType;

			foreach (var key in types.Where(key => key.IsAssignableFrom(type)))
			{
				supportedType = key;
				return supportedType;
			}

			supportedType = type;
			return supportedType;
		}

		protected static Type GetPropertyType(DescWrapper propDesc)
		{
			return propDesc.GetInnerProperty();
		}

		protected static bool IsNumeric(Type type)
		{
			return numericTypes.Contains(type);
		}

		protected static bool IsString(Type type)
		{
			return stringTypes.Contains(type);
		}

		protected static Type GetUnderlyingType(Type type)
		{
			return TypeHelper.GetUnderlyingType(type);
		}

		/// <summary>
		/// Returns null when the property has no RollingPeriodTypesAttribute; the date range
		/// factories receive that null as it is.
		/// </summary>
		protected static IReadOnlyList<RollingPeriodType> GetRollingPeriodTypes(DescWrapper propDesc)
		{
			if (!propDesc.HasAttribute<RollingPeriodTypesAttribute>()) return null;

			return propDesc.GetAttribute<RollingPeriodTypesAttribute>().RollingPeriodTypes;
		}


		/// <summary>
		/// Checks run in a fixed order and the first match returns, so a new supported type needs
		/// both a list entry and a branch here. The value argument is read only by the range and
		/// pair branches.
		/// </summary>
		public virtual ILayoutItemValueViewModel Create(DescWrapper propDesc, object value, IServer server, ValidityData validityData)
		{
			Type propertyType = GetPropertyType(propDesc);
			var supportedType = GetSupportedType(propertyType);
			// Computed for every property, though only the three date branches below use it.
			DateTimeGuiConverterOptions dateTimeConverterOptions = GetDateTimeGuiConverterOptions(propDesc);

			if (supportedType == typeof(DateTime))
			{
				var dateTimeViewModel = new DateTimeLayoutItemValueViewModel(propDesc.DisplayFormat, propDesc.IsRequired, dateTimeConverterOptions);
				return dateTimeViewModel;
			}

			if (supportedType == typeof(BLDateRange))
			{
				var dateRangeViewModel = DateRangeLayoutItemValueViewModel.DateRangeItemValueViewModelFactory.Create(propDesc.DisplayFormat, dateTimeConverterOptions, GetRollingPeriodTypes(propDesc));
				return dateRangeViewModel;
			}

			if (supportedType == typeof(BLDateTimeRange))
			{
				var dateTimeRangeViewModel = DateTimeRangeLayoutItemValueViewModel.DateTimeRangeItemValueViewModelFactory.Create(propDesc.DisplayFormat, dateTimeConverterOptions,
					GetRollingPeriodTypes(propDesc));
				return dateTimeRangeViewModel;
			}

			if (IsNumeric(supportedType))
			{
				// Gets propDesc.PropertyType rather than the resolved supported type.
				var numericViewModel = new NumericLayoutItemValueViewModel(validityData, propDesc, propDesc.PropertyType);
				return numericViewModel;
			}

			if (supportedType == typeof(LabelledMoney))
			{
				var moneyViewModel = new LabelledMoneyLayoutItemValueViewModel(validityData, propDesc);
				return moneyViewModel;
			}

			if (supportedType == typeof(bool))
			{
				// The IsToggleSwitch flag selects a toggle switch editor; otherwise a bool editor
				// labelled with RightText is built.
				if (propDesc.IsToggleSwitch) return new ToggleSwitchLayoutItemValueViewModel();

				var viewModel = new BoolLayoutItemValueViewModel(propDesc.RightText);
				return viewModel;
			}

			if (IsString(supportedType))
			{
				var stringViewModel = new StringLayoutItemValueViewModel(validityData, propDesc);
				return stringViewModel;
			}

			if (supportedType == typeof(ISingleSelector))
			{
				var singleSelectorViewModel = new SingleSelectorLayoutItemValueViewModel();
				return singleSelectorViewModel;
			}

			if (supportedType == typeof(IMultiSelector))
			{
				var multiSelectorViewModel = new MultiSelectorLayoutItemValueViewModel();
				return multiSelectorViewModel;
			}

			if (supportedType == typeof(ICollectionMultiSelector))
			{
				var collectionMultiSelectorViewModel = new CollectionMultiSelectorLayoutItemValueViewModel();
				return collectionMultiSelectorViewModel;
			}

			if (supportedType == typeof(IGroupedSingleSelector))
			{
				var groupedSingleSelectorViewModel = new GroupedSingleSelectorLayoutItemViewModel();
				return groupedSingleSelectorViewModel;
			}

			if (supportedType == typeof(IGroupedMultiSelector))
			{
				var groupedMultiSelectorViewModel = new GroupedMultiSelectorLayoutItemViewModel();
				return groupedMultiSelectorViewModel;
			}

			if (supportedType == typeof(ITreeMultiSelector))
			{
				var treeMultiSelectorViewModel = new TreeMultiSelectorLayoutItemValueViewModel();
				return treeMultiSelectorViewModel;
			}

			if (supportedType == typeof(ICustomItemSingleSelector))
			{
				var customItemSingleSelectorViewModel = new CustomItemSingleSelectorLayoutItemValueViewModel();
				return customItemSingleSelectorViewModel;
			}

			if (supportedType == typeof(IThreeStateMultiSelector))
			{
				var threeStatesSelectorViewModel = new ThreeStatesSelectorLayoutItemValueViewModel();
				return threeStatesSelectorViewModel;
			}

			if (supportedType == typeof(IThreeStateGroupedMultiSelector))
			{
				var threeStatesGroupedSelectorViewModel = new ThreeStatesGroupedSelectorLayoutItemValueViewModel();
				return threeStatesGroupedSelectorViewModel;
			}

			// Range types keep the default isRange of true, so the editor checks that To is not
			// below From; pair types below pass false and skip that check. Both read the inner
			// type from value, which must then be a non-null IPair.
			if (rangeTypes.Contains(supportedType))
			{
				var numericRangeViewModel = new NumericRangeLayoutItemValueViewModel(validityData, propDesc, MakeGenericPairInnerType(value));
				return numericRangeViewModel;
			}

			if (pairTypes.Contains(supportedType))
			{
				var numericRangeViewModel = new NumericRangeLayoutItemValueViewModel(validityData, propDesc, MakeGenericPairInnerType(value), false);
				return numericRangeViewModel;
			}

			// Reached only for a type that GetSupportedType found in no list.
			throw new TorsatraException($"Unsupported type: {supportedType}");
		}

		/// <summary>
		/// Exact-type lists: Contains matches a subtype only after GetSupportedType has mapped it
		/// to its list entry, which is why Create tests the resolved type.
		/// </summary>
		private static readonly IReadOnlyList<Type> stringTypes = new[] { typeof(string) };
		private static readonly IReadOnlyList<Type> numericTypes = new[] { typeof(long), typeof(int), typeof(double), typeof(decimal) };
		private static readonly IReadOnlyList<Type> rangeTypes = new[]
		{
			typeof(BaseRange<double>),
			typeof(BaseRange<decimal>),
			typeof(BaseRange<int>), typeof(BaseRange<long>),
			typeof(BLIntRange)
		};
		private static readonly IReadOnlyList<Type> pairTypes = new[]
		{
			typeof(BasePair<double>),
			typeof(BasePair<decimal>)
		};
		private static readonly IReadOnlyList<Type> otherTypes = new[]
		{
			typeof(bool),
			typeof(IMultiSelector),
			typeof(ICollectionMultiSelector),
			typeof (ISingleSelector),
			typeof (IGroupedSingleSelector),
			typeof (IGroupedMultiSelector),
			typeof (ITreeMultiSelector),
			typeof (IThreeStateMultiSelector),
			typeof (IThreeStateGroupedMultiSelector),
			typeof(DateTime),
			typeof(BLIntRange),
			typeof(BLDateRange),
		    typeof(BLDateTimeRange),
			typeof(LabelledMoney),
			typeof (ICustomItemSingleSelector)
		};

		/// <summary>
		/// Casts value to IPair, asks it for its inner type and passes that to
		/// TypeHelper.MakeGenericNullableType; a null value fails at GetInnerType.
		/// </summary>
		private static Type MakeGenericPairInnerType(object value)
		{
			return TypeHelper.MakeGenericNullableType(((IPair)value).GetInnerType());
		}

		/// <summary>
		/// Maps the property's IsFromValueRequired flag to FromValueRequired, otherwise to None.
		/// </summary>
		protected static DateTimeGuiConverterOptions GetDateTimeGuiConverterOptions(DescWrapper propDesc)
		{
			if (!propDesc.IsFromValueRequired) return DateTimeGuiConverterOptions.None;

			return DateTimeGuiConverterOptions.FromValueRequired;
		}
	}
}
