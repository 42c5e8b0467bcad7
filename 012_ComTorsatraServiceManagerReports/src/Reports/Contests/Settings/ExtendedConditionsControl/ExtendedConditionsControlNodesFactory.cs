/*
 * Subclasses supply only the per-row view model; the currency editor comes from the converter
 * passed to the constructor, and without one clause nodes get no currency editor at all.
 */
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpf.Editors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    /// <summary>
    /// Builds the filter nodes: group nodes without the built-in menu items and clause nodes that
    /// each get their own currency editor and per-row data.
    /// </summary>
    internal abstract class ExtendedConditionsControlNodesFactory : INodesFactory
    {
        /// <summary>
        /// May be null, in which case CreateCurrencyEditor returns no editor.
        /// </summary>
        private readonly BaseConditionTypeConverter currencyConverter;

        protected ExtendedConditionsControlNodesFactory(BaseConditionTypeConverter currencyConverter)
        {
            this.currencyConverter = currencyConverter;
        }

        public IGroupNode Create(GroupType type, ICollection<INode> subNodes)
        {
            // Sub nodes are copied into the new group in the order given.
            var groupNode = new ExtendedGroupNode { NodeType = type };
            foreach (INode subNode in subNodes)
            {
                groupNode.SubNodes.Add(subNode);
            }

            return groupNode;
        }

        public IClauseNode Create(ClauseType type, OperandProperty firstOperand, ICollection<CriteriaOperator> operands)
        {
            // Setting CurrencyEditor here runs the node's change callback, which subscribes to the
            // editor's value changes; a null editor equals the property's default, so no callback
            // runs.
            var clauseNode = new ExtendedClauseNode
            {
                Operation = type,
                FirstOperand = firstOperand,
                CurrencyEditor = CreateCurrencyEditor()
            };
            clauseNode.RepopulateAdditionalOperands(operands);
            // Each clause node gets its own data object, created after its operands are filled.
            clauseNode.ExtendedData = CreateExtendedData();

            return clauseNode;
        }

        private IBaseEdit CreateCurrencyEditor()
        {
            if (currencyConverter == null)
            {
                return null;
            }
            var editor = currencyConverter.CreateColumnEditor().CreateEditor();
            // Shown while the value is empty; FilterCriteriaChanged then adds no currency call, so
            // the clause is not limited by currency.
            editor.NullText = "Any currency";
            editor.EditMode = EditMode.InplaceActive;
            if (editor is ComboBoxEdit comboBoxEdit)
            {
                comboBoxEdit.ShowCustomItems = true;
            }

            return editor;
        }

        protected abstract BaseViewModel CreateExtendedData();
    }
}
