/*
 * Call argument holding a string literal's decoded text. It reports itself as a string, and
 * GetFormula throws NotImplementedException, so callers check IsFormula first.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    class StringCallArgument : ICallArgument
    {
        private readonly string s;

        public StringCallArgument(string s)
        {
            this.s = s;
        }

        public bool IsString() => true;

        public string GetString() => s;

        public bool IsFormula() => false;

        public IFormulaNode GetFormula() => throw new NotImplementedException("GetFormula");
    }
}
