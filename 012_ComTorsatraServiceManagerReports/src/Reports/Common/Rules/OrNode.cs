/*
 * Renders a disjunction of rule nodes, joining children with " or " and wrapping the whole group
 * in parentheses.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    internal class OrNode : OperationNode, IRuleNode
    {
        #region constructor

        public OrNode(params IRuleNode[] nodes) : base(nodes)
        {
        }

        public OrNode(ICollection<IRuleNode> nodes) : base(nodes)
        {
        }

        #endregion

        #region OperationNode members

        /** {@inheritDoc} */
        protected override string Operation
        {
            get { return " or "; }
        }

        #endregion

        #region IRuleNode members

        /** {@inheritDoc} */
        public void Accept(System.Text.StringBuilder output)
        {
            // AndNode adds no parentheses, so these keep an or-group intact when nested inside it,
            // e.g. a and (b or c).
            output.Append("(");
            ProcessOperationNodes(output);
            output.Append(")");
        }

        #endregion
    }
}
