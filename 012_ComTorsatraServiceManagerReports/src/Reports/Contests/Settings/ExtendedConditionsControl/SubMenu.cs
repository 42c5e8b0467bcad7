/*
 * A headed group of parameter buttons; GetParameters lists its buttons' parameter names, which
 * lets the formula converter flatten a menu into the allowed names.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class SubMenu : IMenuItem
    {
        public SubMenu(string header, IEnumerable<MenuButton> menuButtons)
        {
            Header = header;
            Items = menuButtons;
        }

        public string Header { get; }
        public IEnumerable<MenuButton> Items { get; }

        public IEnumerable<string> GetParameters()
        {
            return Items.Select(parameter => parameter.Parameter).ToList();
        }
    }
}
