/*
 * Base for rule nodes that hold a collection of children and write them separated by an operator
 * string supplied by the subclass.
 */
using System.Collections.Generic;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    internal abstract class OperationNode
    {
        #region abstract members

        protected abstract string Operation { get; }

        #endregion

        #region constructor

        protected OperationNode(params IRuleNode[] nodes)
        {
            this.nodes = nodes;
        }

        protected OperationNode(ICollection<IRuleNode> nodes)
        {
            this.nodes = nodes;
        }

        #endregion

        #region properties

        public ICollection<IRuleNode> Nodes
        {
            get { return this.nodes; }
        }

        #endregion

        #region protected method

        /// <summary>
        /// The separator follows every child except the last, judged by comparing a running index
        /// with nodes.Count. Three children give A op B op C, one child gives just A, and an empty
        /// collection writes nothing.
        /// </summary>
        protected void ProcessOperationNodes(StringBuilder output)
        {
            int nextIndex = 0;
            foreach (IRuleNode node in nodes)
            {
                node.Accept(output);
                if (++nextIndex != nodes.Count)
                {
                    output.Append(Operation);
                }
            }
        }

        #endregion

        #region private fields

        private readonly ICollection<IRuleNode> nodes;

        #endregion
    }
}
