/*
 * Extension methods that turn an IPropertyDescriptor's optional formatters into text, colors, font
 * styles, images, progress and values. Server-based helpers format a list of servers, with
 * single-server overloads wrapping the server in a one-element array; value-based helpers all go
 * through Format, which handles missing formatters, null values and blank strings the same way. A
 * descriptor lacking the relevant formatter yields null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
	public static class DescWrapperExtensions
	{
		public static string GetDescriptionText(this IPropertyDescriptor propertyDescriptor,
			IReadOnlyList<IServer> servers)
		{
			// The null-conditional call turns a missing formatter into a null result instead of an
			// exception.
			return propertyDescriptor.DescriptionFormatter?.Format(servers);
		}

		public static string GetDescriptionText(this IPropertyDescriptor propertyDescriptor, IServer server)
		{
			return GetDescriptionText(propertyDescriptor, new[] {server});
		}

		public static string GetOrderedCategoryText(this IPropertyDescriptor propertyDescriptor,
			IReadOnlyList<IServer> servers)
		{
			return propertyDescriptor.OrderedCategoryTextFormatter?.Format(servers);
		}

		public static string GetDisplayText(this IPropertyDescriptor propertyDescriptor,
			IReadOnlyList<IServer> servers)
		{
			return propertyDescriptor.DisplayTextFormatter?.Format(servers);
		}

		public static string GetDisplayText(this IPropertyDescriptor propertyDescriptor, IServer server)
		{
			return GetDisplayText(propertyDescriptor, new[] {server});
		}

		public static Color? GetColor(this IPropertyDescriptor propertyDescriptor, object value, object context)
		{
			return Format<Color?>(propertyDescriptor.ColorFormatter, value, context);
		}

		public static FontStyle? GetFontStyle(this IPropertyDescriptor propertyDescriptor, object value, object context)
		{
			var fontStyleFormatter = propertyDescriptor.FontStyleFormatter;
			return fontStyleFormatter == null
				? null
				: Format<FontStyle?>(fontStyleFormatter, value, context);
		}

		public static string GetValueDescription(this IPropertyDescriptor propertyDescriptor, object value,
			object context)
		{
			return Format<string>(propertyDescriptor.ValueDescriptionFormatter, value, context);
		}

		public static Image GetImage(this IPropertyDescriptor propertyDescriptor, object value, object context)
		{
			return Format<Image>(propertyDescriptor.IconFormatter, value, context);
		}

		public static decimal? GetProgress(this IPropertyDescriptor propertyDescriptor, object value)
		{
			// A missing formatter or null formatted result gives null progress rather than
			// throwing.
			return Format<ProgressValue>(propertyDescriptor.ProgressValueFormatter, value, null)?.Progress;
		}

		public static object GetValue(this IPropertyDescriptor propertyDescriptor, object value, object context)
		{
			return Format<object>(propertyDescriptor.ValueFormatter, value, context);
		}

		/// <summary>
		/// Null values go to FormatNull, letting a formatter supply its own text or value for empty
		/// data instead of receiving null.
		/// </summary>
		public static T Format<T>(IValuePropertyFormatter<T> formatter, object value, object context)
		{
			if (formatter == null)
				return default(T);
			var formattedValue = value != null
				? formatter.Format(value, context)
				: formatter.FormatNull(context);
			// The check uses the runtime type, so a whitespace result such as "  " becomes
			// default(T) whether T is string or object; for Color? and FontStyle? the default is
			// null.
			return formattedValue is string text && string.IsNullOrWhiteSpace(text)
				? default(T)
				: formattedValue;
		}
	}
}
