// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Filtering.ClauseNode (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Windows;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Xpf.Editors.Filtering
{
    /// <summary>A clause node of the WPF filter control.</summary>
    public class ClauseNode : FilterControlNode, IClauseNode
    {
        public static readonly DependencyProperty OperationProperty =
            DependencyProperty.Register(nameof(Operation), typeof(ClauseType), typeof(ClauseNode));

        public static readonly DependencyProperty FirstOperandProperty =
            DependencyProperty.Register(nameof(FirstOperand), typeof(OperandProperty), typeof(ClauseNode));

        public ClauseType Operation
        {
            get { return (ClauseType)GetValue(OperationProperty); }
            set { SetValue(OperationProperty, value); }
        }

        public OperandProperty FirstOperand
        {
            get { return (OperandProperty)GetValue(FirstOperandProperty); }
            set { SetValue(FirstOperandProperty, value); }
        }

        public IList<CriteriaOperator> AdditionalOperands { get; } = new List<CriteriaOperator>();

        public void RepopulateAdditionalOperands(ICollection<CriteriaOperator> operands)
        {
            AdditionalOperands.Clear();
            if (operands == null) return;
            foreach (var operand in operands) AdditionalOperands.Add(operand);
        }
    }
}
