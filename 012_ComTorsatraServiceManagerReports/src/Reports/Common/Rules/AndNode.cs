/*
 * Renders a conjunction of rule nodes as text, joining the output of each child with " and "
 * through the shared OperationNode logic.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    internal class AndNode : OperationNode, IRuleNode
    {
        #region constructor

        public AndNode(params IRuleNode[] nodes) : base(nodes)
        {
        }
        
        public AndNode(ICollection<IRuleNode> nodes) : base(nodes)
        {
        }

        #endregion

        #region OperationNode members

        /** {@inheritDoc} */
        protected override string Operation
        {
            get { return " and "; }
        }

        #endregion

        #region IRuleNode members

        /** {@inheritDoc} */
        public void Accept(System.Text.StringBuilder output)
        {
            // Unlike OrNode, this writes no parentheses around the group.
            ProcessOperationNodes(output);
        }

        #endregion
    }
}
