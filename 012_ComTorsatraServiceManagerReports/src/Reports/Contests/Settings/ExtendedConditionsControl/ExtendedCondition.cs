/*
 * Pairs one rule condition string with the per-row view model data that travels with its clause
 * node in ExtendedConditionsControl.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class ExtendedCondition : BaseViewModel
    {
        public ExtendedCondition(string condition, BaseViewModel data)
        {
            Condition = condition;
            Data = data;
        }

        public string Condition { get; }
        public BaseViewModel Data { get; }
    }
}
