/*
 * Picks and builds the editor converter for one property from its inner type, read-only flag,
 * descriptors and current value. CreateConverter first maps the inner type onto a known key with
 * GetSupportedType, then runs a fixed chain of checks where the first match returns. Date,
 * date-range and numeric types get their converters in both modes; other read-only properties fall
 * back to a string display, while editable properties of an unhandled type raise
 * TorsatraException. The static type lists are filled once in the static constructor and only read
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using System.Reflection;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	/// <summary>
	/// The abstract factory.
	/// </summary>
	public abstract class GUIConvertersFactory : IGUIConvertersFactory
	{
		/// <summary>
		/// Any type assignable to one of these keys maps to that key and is shown with a string
		/// converter.
		/// </summary>
		private static readonly IReadOnlyList<Type> stringTypes = new[] {typeof(string), typeof(LinkValue), typeof(ISummableValuesContainer)};
		/// <summary>
		/// Only these exact types count as numeric; IsAssignableFrom does not follow numeric
		/// widening, so short or float find no key here.
		/// </summary>
		private static readonly IReadOnlyList<Type> numericTypes = new[] {typeof(long), typeof(int), typeof(double), typeof(decimal)  } ;

		/// <summary>
		/// Range keys rely on the current value, cast to IPair, to learn the inner numeric type.
		/// BLIntRange is listed here and in otherTypes; the earlier list wins in lookups.
		/// </summary>
		private static readonly IReadOnlyList<Type> rangeTypes = new[]
		{
			typeof(BaseRange<double>),
			typeof(BaseRange<decimal>),
			typeof(BaseRange<int>),
			typeof(BaseRange<long>),
			typeof(BLIntRange),
		};

		private static readonly IReadOnlyList<Type> pairTypes = new[] {typeof(BasePair<double>), typeof(BasePair<decimal>)};

		/// <summary>
		/// Keys handled by exact checks in CreateConverter; a type outside every list maps to
		/// itself.
		/// </summary>
		private static readonly IReadOnlyList<Type> otherTypes = new[]
		{
			typeof(bool),
			typeof(IMultiSelector),
			typeof(ICollectionMultiSelector),
			typeof(ISingleSelector),
			typeof(IGroupedSingleSelector),
			typeof(IGroupedMultiSelector),
			typeof(IThreeStateMultiSelector),
			typeof(IThreeStateGroupedMultiSelector),
			typeof(TimeSpan),
			typeof(DateTime),
			typeof(BLIntRange),
			typeof(BLDateRange),
			typeof(BLDateTimeRange),
			typeof(ImageData),
			typeof(IMoney),
			typeof(LabelledMoney),
			typeof(LabelledMoneyRange),
			typeof(ICustomItemSingleSelector),
		};

		private static readonly List<Type> types = new List<Type>();

		/// <summary>
		/// Order matters: GetSupportedType returns the first key that fits, so a type fitting
		/// several keys takes the one from the earliest list.
		/// </summary>
		static GUIConvertersFactory()
		{
			types.AddRange(stringTypes);
			types.AddRange(numericTypes);
			types.AddRange(rangeTypes);
			types.AddRange(pairTypes);
			types.AddRange(otherTypes);
		}

		/// <summary>
		/// Scans keys in list order and returns the first one the type is assignable to. Example: a
		/// class implementing ISingleSelector maps to ISingleSelector; a type matching no key is
		/// returned as is, so later exact checks only catch it if it is itself a key.
		/// </summary>
		private static Type GetSupportedType(Type type)
		{
			foreach (var key in types.Where(key => key.IsAssignableFrom(type)))
			{
				return key;
			}

			return type;
		}

		protected static Type GetPropertyType(DescWrapper propDesc)
		{
			return propDesc.GetInnerProperty();
		}

		/// <summary>
		/// Exact match only: a nullable int is not numeric here unless first passed through
		/// GetUnderlyingType.
		/// </summary>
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

		protected static bool IsNullableProperty(Type type)
		{
			return TypeHelper.IsNullableProperty(type);
		}

		/// <summary>
		/// Null when the property has no RollingPeriodTypesAttribute; the date-range factories pass
		/// null straight on.
		/// </summary>
		protected IReadOnlyList<RollingPeriodType> GetRollingPeriodTypes(DescWrapper propDesc)
		{
			if (!propDesc.HasAttribute<RollingPeriodTypesAttribute>())
			{
				return null;
			}
			
			return propDesc.GetAttribute<RollingPeriodTypesAttribute>().RollingPeriodTypes;
		}

		/// <summary>
		/// Checks run in a fixed order and the first match returns, so moving a block changes which
		/// converter a type gets. value is only read for range, pair and LabelledMoneyRange types,
		/// where it must be non-null and of the expected type.
		/// </summary>
		public virtual IGUIConverter CreateConverter(DescWrapper propDesc, IPropertyDescriptor propertyDescriptor, IServer server, ValidityData validityData, IFormatProvider formatProvider, bool isReadonly , bool isCardView ,  object value)
		{
			// The inner property type; nullability is read separately from propDesc.PropertyType
			// at the numeric branch.
			var caster  = GetPropertyType(propDesc);

			if (isReadonly)
			{
				// A read-only property with a value formatter is always shown as text, whatever
				// its type: HTML label first, then memo, then plain string.
				if (propertyDescriptor?.ValueFormatter != null)
				{
					if (propertyDescriptor.IsHtml)
					{
						return new HtmlStringGUIConverter();
					}
					if (propertyDescriptor.IsMemo)
					{
						return new MemoStringGUIConverter();
					}

					return new StringGUIConverter();
				}
			}

			var type = GetSupportedType(caster);

			// Example: read-only in card view without a required From value gives IsReadOnly |
			// IsCardView.
			DateTimeGuiConverterOptions options = GetDateTimeGuiConverterOptions(isReadonly, isCardView, propDesc);
			// Date types are handled before the read-only split and carry the read-only flag
			// inside options instead.
			if (type == typeof(DateTime))
			{
				return new DateTimeGUIConverter(propDesc.DisplayFormat , options);
			}
            if (type == typeof(BLDateRange))
            {
                return DateRangeGUIConverter.DateRangeGuiConverterFactory.Create(propDesc.DisplayFormat, options, GetRollingPeriodTypes(propDesc));
            }

            if (type == typeof(BLDateTimeRange))
            {
                return DateTimeRangeGUIConverter.DateTimeRangeGuiConverterFactory.Create(propDesc.DisplayFormat, options, GetRollingPeriodTypes(propDesc));
            }

			if (numericTypes.Contains(type))
			{
				// Nullability comes from the declared type, so an int? property gives a nullable
				// editor while caster is int.
				bool isNullable = IsNullableProperty(propDesc.PropertyType);
				return new NumericGUIConverter(validityData, type, isNullable, isReadonly);
			}

			// Remaining read-only properties never throw: each known display type gets its viewer
			// and anything else falls through to a read-only string editor.
			if (isReadonly)
			{
				if (type == typeof(ImageData))
				{
					return new ImageDataGUIConverter(true);
				}
				if (type == typeof(IMoney))
				{
					return new MoneyGUIConverter(formatProvider);
				}
				if (type == typeof(TimeSpan))
				{
					return new TimeSpanGUIConverter(propDesc.IsOldTimeSpanFormat, true);
				}
				if (type == typeof(bool))
				{
					if (propDesc.IsToggleSwitch)
					{
						return new ToggleSwitchGUIConverter(true);
					}

					return new BoolGUIConverter(true, propDesc.RightText);
				}
				// Without a value formatter the HTML and memo flags are still honoured, but only
				// after the typed viewers above.
				if (propertyDescriptor != null && propertyDescriptor.IsHtml)
				{
					return new HtmlStringGUIConverter();
				}
				if (propDesc.IsShowAsMemo || (propertyDescriptor != null && propertyDescriptor.IsMemo))
				{
					return new MemoStringGUIConverter();
				}
				if (propDesc.HasEditMask && propDesc.EditMask == EditMaskKeys.Password)
				{
					return new PasswordStringGUIConverter(true);
				}
				if (propertyDescriptor != null && propertyDescriptor.IsSparkline)
				{
					return new SparklineGuiConverter();
				}

				return new StringGUIConverter();
			}

			// From here on the property is editable; LabelledMoney is checked before the generic
			// type lists.
			if (type == typeof(LabelledMoney))
			{
				return new LabelledMoneyGUIConverter(validityData);
			}

			if (type == typeof(bool))
			{
				if (propDesc.IsToggleSwitch)
				{
					return new ToggleSwitchGUIConverter(false);
				}

				return new BoolGUIConverter(false, propDesc.RightText);
			}

			// Password mask wins over memo, which wins over the default text editor; only the
			// default one honours in-place validation.
			if (stringTypes.Contains(type))
			{
				if (propDesc.HasEditMask && propDesc.EditMask == EditMaskKeys.Password)
				{
					return new PasswordStringGUIConverter(false);
				}
				if (propDesc.IsShowAsMemo)
				{
					return new MemoStringGUIConverter(validityData);
				}

				return new StringGUIConverter(validityData, propDesc.IsInPlaceValidation);
			}

			if (type == typeof(ICustomItemSingleSelector))
			{
				return new CustomItemSingleSelectorGuiConverter();
			}
			if (type == typeof(IMultiSelector))
			{
				return new ListSelectorGUIConverter();
			}
			if (type == typeof(ICollectionMultiSelector))
			{
				return new CollectionMultiSelectorGUIConverter();
			}
			if (type == typeof(ISingleSelector))
			{
				return new TypesSelectorGUIConverter();
			}
			if (type == typeof(IGroupedSingleSelector))
			{
				return new GroupedSingleSelectorGUIConverter();
			}
			if (type == typeof(IThreeStateMultiSelector))
			{
				return new ThreeStatesMultiSelectorGuiConverter();
			}
			if (type == typeof(IThreeStateGroupedMultiSelector))
			{
				return new ThreeStateGroupedMultiSelectorGuiConverter();
			}
			if (type == typeof(TimeSpan))
			{
				return new TimeSpanGUIConverter(propDesc.IsOldTimeSpanFormat, false);
			}
			// The current value supplies the inner numeric type, so value must be a non-null IPair
			// here.
			if (rangeTypes.Contains(type))
			{
				return new NumericRangeGUIConverter(validityData, ((IPair)value).GetInnerType());
			}
			if (pairTypes.Contains(type))
			{
				return new NumericPairGUIConverter(validityData, ((IPair)value).GetInnerType());
			}
			if (type == typeof(ImageData))
			{
				return new ImageDataGUIConverter(false);
			}
			if (type == typeof(LabelledMoneyRange))
			{
				// The range label comes from the From amount; a null From gives an empty label.
				var fromMoney = ((LabelledMoneyRange)value).From;
				return new LabelledMoneyRangeGUIConverter(validityData, fromMoney != null ? fromMoney.Value.Label : string.Empty);
			}
			// Tested with IsAssignableFrom on caster, so any IGroupedMultiSelector implementation
			// not claimed by an earlier branch lands here, including types mapped to that key,
			// which has no exact check above.
			if (typeof(IGroupedMultiSelector).IsAssignableFrom(caster))
			{
				return new GroupedMultiSelectorGuiConverter();
			}

			// Editable types with no branch end here, for example IMoney or an unlisted type such
			// as float.
			throw new TorsatraException($"Unsupported type: {type}");
		}

		/// <summary>
		/// Combines three independent flags by bitwise OR; a false condition contributes None.
		/// </summary>
		protected DateTimeGuiConverterOptions GetDateTimeGuiConverterOptions(bool isReadonly, bool isCardView, DescWrapper propDesc) =>
			(isReadonly ? DateTimeGuiConverterOptions.IsReadOnly : DateTimeGuiConverterOptions.None) |
			(isCardView ? DateTimeGuiConverterOptions.IsCardView : DateTimeGuiConverterOptions.None) |
			(propDesc.IsFromValueRequired ? DateTimeGuiConverterOptions.FromValueRequired : DateTimeGuiConverterOptions.None);
	}
}
