/*
 * Builds the parameter menu for formula editing from a fixed grouping of parameter names to
 * tooltip formats, keeping only the parameters passed in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class FormulaMenuCreator
    {
        private readonly IDictionary<string, IDictionary<string, string>> formulaParameterMenuStructure;
        private readonly string defaultCurrency;

        public FormulaMenuCreator(
            IDictionary<string, IDictionary<string, string>> formulaParameterMenuStructure,
            string defaultCurrency)
        {
            this.formulaParameterMenuStructure = formulaParameterMenuStructure;
            this.defaultCurrency = defaultCurrency;
        }

        public ObservableCollection<IMenuItem> Create(IReadOnlyList<string> parameters)
        {
            // Example: groups A with p1 and B with p2, parameters [p1]: only A is left and, as the
            // single group, its buttons come back without the A header; no matching group gives an
            // empty collection.
            var subMenu = formulaParameterMenuStructure
                .Where(group => group.Value.Keys.Any(parameters.Contains))
                .Select(group => CreateSubMenu(group, parameters)).ToList();

            if (subMenu.Count == 1)
            {
                return new ObservableCollection<IMenuItem>(subMenu.First().Items);
            }
            return new ObservableCollection<IMenuItem>(subMenu);
        }

        private SubMenu CreateSubMenu(
            KeyValuePair<string, IDictionary<string, string>> group,
            IReadOnlyList<string> parameters)
        {
            // The default currency fills each tooltip format's first placeholder; the sequence is
            // deferred, so it runs whenever Items is enumerated.
            var menu = group.Value
                .Where(value => parameters.Contains(value.Key))
                .Select(value => new MenuButton(value.Key, string.Format(value.Value, defaultCurrency)));
            return new SubMenu(group.Key, menu);
        }
    }
}
