/*
 * Holds the display settings for one report grid column. They are computed once in the constructor
 * from a PropDescWrapper and an optional IPropertyDescriptor, then exposed as read-only properties
 * to the template selectors and behaviors. When a descriptor is present, its value templates are
 * looked up by key in a resource dictionary loaded from the descriptor's ResourcesPath. IsEvenBand
 * is the only value that changes after construction.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
	public class ColumnViewModel : BaseViewModel
	{

		private bool isEvenBand;

		/// <summary>
		/// Static and reassigned by every constructor call that has a descriptor, so
		/// GetDataTemplate reads whichever dictionary was loaded last; the constructor loads it
		/// just before looking up its own templates.
		/// </summary>
		private static ResourceDictionary resourceDictionary;

		public ColumnViewModel(PropDescWrapper propDescWrapper, IPropertyDescriptor propertyDescriptor,
			IReadOnlyList<IServer> servers, IFormatProvider formatProvider)
		{
			PropDescWrapper = propDescWrapper;
			PropertyDescriptor = propertyDescriptor;
			FormatProvider = formatProvider;
			PropertyType = propDescWrapper.GetInnerProperty();
			// Only TimeSpan columns get a TimeSpanFormatProvider; for other types it stays null.
			if (PropertyType == typeof(TimeSpan))
			{
				TimeSpanFormatProvider = new TimeSpanFormatProvider(propDescWrapper.IsOldTimeSpanFormat);
			}
			Name = propDescWrapper.Name;
			// Splitter columns use SplitterName; otherwise the descriptor's display text is used
			// when the descriptor exists and returns non-null, else the wrapper's DisplayName.
			Caption = propDescWrapper.IsSplitter ? propDescWrapper.SplitterName :
				propertyDescriptor?.GetDisplayText(servers) ?? propDescWrapper.DisplayName;
			Description = propertyDescriptor?.GetDescriptionText(servers) ?? propDescWrapper.DescriptionText;
			// Every column except the one named Selection is read-only.
			ReadOnly = Name != "Selection";
			Visible = Name != "GuidString" && !propDescWrapper.IsSplitter && !propDescWrapper.IsDefaultHidden;
			Sorted = propDescWrapper.AllowSort;
			SortIndex = propDescWrapper.SortIndex;
			SortedByAscending = propDescWrapper.SortedByAscending;
			GroupIndex = propDescWrapper.GroupBy;
			AllowMerge = propDescWrapper.AllowMerge;
			FarAlignment = propDescWrapper.FarAlignment;
			IsNumeric = TypeHelper.IsNumeric(PropertyType);
			IsMoney = typeof(IMoney).IsAssignableFrom(PropertyType);
			// DisplayFormat and EditMask are exclusive: an edit mask is taken only when the
			// display format is blank.
			if (!string.IsNullOrWhiteSpace(propDescWrapper.DisplayFormat))
			{
				DisplayFormat = propDescWrapper.DisplayFormat;
			}
			else if (propDescWrapper.HasEditMask)
			{
				EditMask = propDescWrapper.EditMask;
			}
			if (propertyDescriptor is not null)
			{
				IsValueFormatter = propertyDescriptor.ValueFormatter is IValuePropertyFormatter<object>;
				IsValueDescriptionFormatterOrTemplate = propertyDescriptor.ValueDescriptionFormatter is not null
					|| propertyDescriptor.ValueDescriptionTemplateKey is not null;
				IsSparkline = propertyDescriptor.IsSparkline;
				IsRightIcon = propertyDescriptor.IsRightIcon;
				resourceDictionary = LoadResourceDictionary(propertyDescriptor.ResourcesPath);
				ValueTemplate = GetDataTemplate(propertyDescriptor.ValueTemplateKey);
				ValueDescriptionTemplate = GetDataTemplate(propertyDescriptor.ValueDescriptionTemplateKey);
			}
			// Because && binds tighter than ||, a type is comparable if it implements IComparable
			// and has no value formatter, or if it is an IMoney type whether or not it has a
			// formatter.
			IsComparable = typeof(IComparable).IsAssignableFrom(PropertyType) && !IsValueFormatter
				|| typeof(IMoney).IsAssignableFrom(PropertyType);
		}

		private static DataTemplate GetDataTemplate(string templateKey)
		{
			// A null or empty key yields no template.
			if (string.IsNullOrEmpty(templateKey))
			{
				return null;
			}
			return (DataTemplate)resourceDictionary[templateKey];
		}

		private static ResourceDictionary LoadResourceDictionary(string resourceName)
		{
			if(resourceName is null)
			{
				return null;
			}
			// A null path yields no dictionary; otherwise the path is loaded as a relative
			// component URI through Application.LoadComponent and cast to ResourceDictionary.
			return (ResourceDictionary) Application.LoadComponent(new Uri(resourceName, UriKind.Relative));
		}

		public DataTemplate ValueTemplate { get; }
		public bool HasValueTemplate { get { return ValueTemplate is not null; } }
		public DataTemplate ValueDescriptionTemplate { get; }
		public bool HasValueDescriptionTemplate { get { return ValueDescriptionTemplate is not null; } }
		public IPropertyDescriptor PropertyDescriptor { get; }
		public PropDescWrapper PropDescWrapper { get; }
		public Type PropertyType { get; }
		public IFormatProvider FormatProvider { get; }
		public IFormatProvider TimeSpanFormatProvider { get; }
		public string Name { get; }
		public string Caption { get; }
		public string Description { get; }
		public bool ReadOnly { get; }
		public bool Visible { get; }
		public bool Sorted { get; }
		public int SortIndex { get; }
		public bool? SortedByAscending { get; }
		public int GroupIndex { get; }
		public bool AllowMerge { get; }
		public bool FarAlignment { get; }
		public string DisplayFormat { get; }
		public bool IsNumeric { get; }
		public bool IsMoney { get; }
		public EditMaskKeys EditMask { get; }
		public bool IsSparkline { get; }
		public bool IsRightIcon { get; }
		public bool IsComparable { get; }
		public bool IsValueFormatter { get; }
		public bool IsValueDescriptionFormatterOrTemplate { get; }

		public bool IsEvenBand
		{
			get => isEvenBand;
			// Stored through SetPropertyValue, unlike the other properties, which are fixed at
			// construction.
			set => SetPropertyValue(ref isEvenBand, value);
		}
	}
}
