/*
 * Keeps the current culture's date and number patterns but replaces its day and month names with
 * the invariant English ones and sets Monday-based, four-day-rule weeks. It also switches the UI
 * culture to invariant and installs the custom grid localizer.
 */
using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using DevExpress.XtraGrid.Localization;

namespace Com.Torsatra.ServiceManager.CMClient
{
	/// <summary>
	/// Converts localized date and time names to English
	/// </summary>
	public static class CultureInitializer
	{
		public static void Init()
		{
			// A fresh CultureInfo built from the name is used because the existing CurrentCulture
			// may be read-only, and its DateTimeFormat is then replaced.
			CultureInfo.CurrentCulture = new CultureInfo(CultureInfo.CurrentCulture.Name) { DateTimeFormat = CreateDateTimeFormat() };
			CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
			GridLocalizer.Active = new CustomGridLocalizer();
		}

		private static DateTimeFormatInfo CreateDateTimeFormat()
		{
			var clone = (DateTimeFormatInfo)CultureInfo.CurrentCulture.DateTimeFormat.Clone();
			var invariant = DateTimeFormatInfo.InvariantInfo;
			clone.DayNames = invariant.DayNames;
			clone.ShortestDayNames = invariant.ShortestDayNames;
			clone.MonthNames = invariant.MonthNames;
			clone.MonthGenitiveNames = invariant.MonthGenitiveNames;
			clone.AbbreviatedDayNames = invariant.AbbreviatedDayNames;
			clone.AbbreviatedMonthNames = invariant.AbbreviatedMonthNames;
			clone.AbbreviatedMonthGenitiveNames = invariant.AbbreviatedMonthGenitiveNames;
			// Week 1 is the first week with at least four days in the new year; for example, if
			// January 1 is a Thursday, the week from Monday, December 29 counts as week 1.
			clone.CalendarWeekRule = CalendarWeekRule.FirstFourDayWeek;
			clone.FirstDayOfWeek = DayOfWeek.Monday;

			return clone;
		}
	}
}
