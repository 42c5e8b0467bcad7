/*
 * Wraps one rule node as a negation and writes it as "not (" plus the inner node's text plus ")".
 */
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    /// <summary>
    /// Node that represents "not A" statement.
    /// </summary>
    internal class NotNode : IRuleNode
    {
        #region private fields

        private readonly IRuleNode node;

        #endregion
        
        #region constructor

        public NotNode(IRuleNode node)
        {
            this.node = node;
        }

        #endregion

        #region public methods

        public IRuleNode getNode()
        {
            return node;
        }

        #endregion

        #region IRuleNode members

        /** {@inheritDoc} */
        public void Accept(StringBuilder output)
        {
            // The parentheses make the negation cover the whole inner rule, e.g. not (a and b)
            // rather than not a and b.
            output.Append("not (");
            node.Accept(output);
            output.Append(")");
        }

        #endregion
    }
}
