/*
 * Wraps a formula node as a call argument, answering the ICallArgument type checks as a formula.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    internal class FormulaCallArgument : ICallArgument
    {
        #region constructor

        public FormulaCallArgument(IFormulaNode formula)
        {
            this.formula = formula;
        }

        #endregion

        #region ICallArgument members

        /** {@inheritDoc} */
        public bool IsString()
        {
            return false;
        }

        /** {@inheritDoc} */
        public string GetString()
        {
            // CallNode.Accept checks IsString before calling GetString, so that path never reaches
            // this throw for a formula argument.
            throw new System.NotSupportedException("GetString");
        }

        /** {@inheritDoc} */
        public bool IsFormula()
        {
            return true;
        }

        /** {@inheritDoc} */
        public IFormulaNode GetFormula()
        {
            return formula;
        }

        #endregion

        #region private fields

        private readonly IFormulaNode formula;

        #endregion
    }
}
