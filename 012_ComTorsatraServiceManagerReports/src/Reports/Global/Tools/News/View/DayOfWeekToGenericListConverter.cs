using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.View;

/// <summary>
/// Closes the generic list converter over DayOfWeek, so the news window's week-day editor can name
/// it from XAML.
/// </summary>
internal class DayOfWeekToGenericListConverter : ListOfObjectToGenericListConverter<DayOfWeek>;
