/*
 * Defines a filter-editing control built on DevExpress criteria, with FilterCriteria as a settable
 * CriteriaOperator plus IsEmpty and Update. Column values move between the rule form, an
 * ICallArgument from GetRuleColumnValue, and the control form, the objects from
 * GetControlColumnValues.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions
{
    interface IConditionsControl
    {
        bool IsEmpty { get; }

        CriteriaOperator FilterCriteria { get; set; }

        FilterColumnClauseClass GetFilterColumnClauseClass(string columnName);

        ICallArgument GetRuleColumnValue(string columnName, string value);

        /// <summary>
        /// The caller creates the errors list and passes it in with the values; converted values
        /// come back as plain objects.
        /// </summary>
        List<object> GetControlColumnValues(string columnName, IEnumerable<ICallArgument> values, List<string> errors);

        void Update();
    }
}
