/*
 * Checks a formula text by parsing it and walking it with FormulaVariableChecker against a fixed
 * list of allowed parameter names.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class FormulaValidator
    {
        private readonly IReadOnlyList<string> parameters;

        public FormulaValidator(IReadOnlyList<string> parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// Returns true with an empty error only when the formula parses and every variable is
        /// known; unknown variables give a fixed message, and any exception from parsing or
        /// checking becomes false with its message.
        /// </summary>
        public bool Validate(string formula, out string error)
        {
            try
            {
                IFormulaNode formulaNode = RuleParser.parseFormula(formula);
                var visitor = new FormulaVariableChecker(parameters);
                formulaNode.Accept(visitor);
                if (visitor.IsValid)
                {
                    error = string.Empty;
                    return true;
                }

                error = "Unknown parameter(s)";
                return false;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }
    }
}
