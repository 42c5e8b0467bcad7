// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Filtering.FilterControl (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Xpf.Editors.Filtering
{
    /// <summary>The WPF filter editor (compile-only stand-in).</summary>
    public class FilterControl : Control
    {
        public static readonly DependencyProperty FilterCriteriaProperty =
            DependencyProperty.Register(nameof(FilterCriteria), typeof(CriteriaOperator), typeof(FilterControl));

        public static readonly DependencyProperty FilterColumnsProperty =
            DependencyProperty.Register(nameof(FilterColumns), typeof(IEnumerable<FilterColumn>), typeof(FilterControl));

        public CriteriaOperator FilterCriteria
        {
            get { return (CriteriaOperator)GetValue(FilterCriteriaProperty); }
            set { SetValue(FilterCriteriaProperty, value); }
        }

        /// <summary>
        /// ActualFilterCriteria only mirrors FilterCriteria in this stub; in DevExpress it follows
        /// the user's unapplied edits in the tree.
        /// </summary>
        public CriteriaOperator ActualFilterCriteria => FilterCriteria;

        public IEnumerable<FilterColumn> FilterColumns
        {
            get { return (IEnumerable<FilterColumn>)GetValue(FilterColumnsProperty); }
            set { SetValue(FilterColumnsProperty, value); }
        }

        /// <summary>
        /// Nothing in this stub sets RootNode, so it stays null; DevExpress builds it from the
        /// criteria.
        /// </summary>
        public IGroupNode RootNode { get; protected set; }

        public FilterColumn GetColumnByFieldName(string fieldName)
        {
            return FilterColumns?.FirstOrDefault(column => column.FieldName == fieldName);
        }

        protected virtual INodesFactory CreateNodesFactory()
        {
            return new FilterControlNodesFactory();
        }

        /// <summary>The criteria a node of the tree stands for: comparisons, ranges, lists, null checks and groups.</summary>
        protected static CriteriaOperator ToCriteria(INode node)
        {
            if (node is IGroupNode group)
            {
                var operands = group.SubNodes.Select(ToCriteria).Where(operand => !ReferenceEquals(operand, null));
                var criteria = new GroupOperator(group.NodeType == GroupType.Or || group.NodeType == GroupType.NotOr ? GroupOperatorType.Or : GroupOperatorType.And, operands);
                return group.NodeType == GroupType.NotAnd || group.NodeType == GroupType.NotOr ? new UnaryOperator(UnaryOperatorType.Not, criteria) : (CriteriaOperator)criteria;
            }
            if (!(node is IClauseNode clause))
                return null;
            var values = clause.AdditionalOperands;
            switch (clause.Operation)
            {
                case ClauseType.Equals: return new BinaryOperator(clause.FirstOperand, values[0], BinaryOperatorType.Equal);
                case ClauseType.DoesNotEqual: return new BinaryOperator(clause.FirstOperand, values[0], BinaryOperatorType.NotEqual);
                case ClauseType.Greater: return new BinaryOperator(clause.FirstOperand, values[0], BinaryOperatorType.Greater);
                case ClauseType.GreaterOrEqual: return new BinaryOperator(clause.FirstOperand, values[0], BinaryOperatorType.GreaterOrEqual);
                case ClauseType.Less: return new BinaryOperator(clause.FirstOperand, values[0], BinaryOperatorType.Less);
                case ClauseType.LessOrEqual: return new BinaryOperator(clause.FirstOperand, values[0], BinaryOperatorType.LessOrEqual);
                case ClauseType.Between: return new BetweenOperator(clause.FirstOperand, values[0], values[1]);
                case ClauseType.AnyOf: return new InOperator(clause.FirstOperand, values);
                case ClauseType.IsNull: return new UnaryOperator(UnaryOperatorType.IsNull, clause.FirstOperand);
                case ClauseType.IsNotNull: return new UnaryOperator(UnaryOperatorType.Not, new UnaryOperator(UnaryOperatorType.IsNull, clause.FirstOperand));
                // Other clause types, such as text matches, give null in this stub, and the group
                // above drops them; DevExpress builds criteria for them too.
                default: return null;
            }
        }
    }
}
