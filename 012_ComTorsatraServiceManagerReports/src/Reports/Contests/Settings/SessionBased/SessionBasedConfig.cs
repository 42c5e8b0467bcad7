/*
 * Turns the transport-layer session-based editor config into lookups the editor uses. It builds a
 * map of condition objects keyed by Id and a list of allowed formula parameter names.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased
{
    internal class SessionBasedConfig
    {
        public SessionBasedConfig(TSbContestExpressionEditorConfig config)
        {
            // ToDictionary throws if two condition objects share an Id, and Select throws if
            // conditionObjects is null.
            ConditionObjects = config.conditionObjects.Select(conditionObject => new BLConditionObject(conditionObject))
                .ToDictionary(
                    conditionObject => conditionObject.Id,
                    conditionObject => conditionObject);

            // A missing parameter list becomes an empty list, so formulas then accept no
            // variables.
            FormulaParameters = config.formulaParameters?.ToList() ?? new List<string>();
        }

        public IReadOnlyDictionary<string, BLConditionObject> ConditionObjects { get; }

        public IReadOnlyList<string> FormulaParameters { get; }
    }
}
