/*
 * List item for a day of the week: the base item gets the key and the short name, and the full
 * name is kept separately in Name.
 */
using System;

using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Common.Schedule.Week.View
{
    internal class DayOfWeekItemViewModel : ItemViewModel<DayOfWeek>
    {
        public DayOfWeekItemViewModel(DayOfWeek key, string name, string shortName) : base(key, shortName)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
