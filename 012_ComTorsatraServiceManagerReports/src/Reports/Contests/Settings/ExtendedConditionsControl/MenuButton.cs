/*
 * A leaf of the parameter menu: the parameter text is both what a click inserts and a name the
 * formula validator accepts, while the tooltip only describes it.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class MenuButton : IMenuItem
    {
        public MenuButton(string parameter, string tooltip)
        {
            Parameter = parameter;
            Tooltip = tooltip;
        }

        public string Parameter { get; }
        public string Tooltip { get; }

        public IEnumerable<string> GetParameters()
        {
            return new[] { Parameter };
        }
    }
}
