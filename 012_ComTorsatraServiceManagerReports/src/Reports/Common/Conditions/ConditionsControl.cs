/*
 * Uses a DevExpress FilterControl as the editor for rule conditions. Init must run first, because
 * it creates the converter factory that InitColumns clears and then uses to build one filter
 * column and value editor per condition object. SetConditions compiles rule text into the filter
 * tree, and GetConditions parses the tree back into rule text. Both pass this control to their
 * worker. GetRuleColumnValue and GetControlColumnValues convert single values in each direction
 * through the same per-column converters. The menu and change handlers keep each clause's
 * operation within those its column allows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.Parser;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions
{
    /// <summary>
    /// The tree model asks the column itself for the operation of a new clause.
    /// </summary>
    internal class ConditionsWinFilterTreeNodeModel : WinFilterTreeNodeModel
    {
        public ConditionsWinFilterTreeNodeModel(FilterControl control) : base(control)
        {
        }

        public override ClauseType GetDefaultOperation(IBoundPropertyCollection properties, OperandProperty operandProperty)
        {
            string propertyName = operandProperty.PropertyName;
            ConditionFilterColumn column = (ConditionFilterColumn) properties[propertyName];
            // A field with no matching filter column is reported with an exception naming it.
            if (column == null)
            {
                throw new TorsatraException("Unknown field: " + propertyName);
            }

            return column.GetDefaultOperation();
        }
    }

    internal class XtraConditionsControl : FilterControl, IConditionsControl
    {
        private IDictionary<string, BLConditionObject> objects;
        private ConditionTypeConvertersFactory conditionTypeConvertersFactory;
        private ConditionsData conditionsData;

        /// <summary>
        /// Question asked before discarding a rule that could not be loaded.
        /// </summary>
        private const string CLEAR_BAD_RULE_CODE = "Clear wrong conditions?";

        public XtraConditionsControl()
        {
            PopupMenuShowing += OnPopupMenuShowing;
            FilterChanged += OnFilterChanged;
            // Columns stay in the order in which the condition objects were added.
            SortFilterColumns = false;
            BeforeShowValueEditor += OnBeforeShowValueEditor;
        }

        protected override WinFilterTreeNodeModel CreateModel()
        {
            return new ConditionsWinFilterTreeNodeModel(this);
        }

        /// <summary>
        /// Must precede InitColumns and the value methods, which all use the factory created here.
        /// </summary>
        public void Init(ConditionsData data)
        {
            conditionsData = data;
            conditionTypeConvertersFactory = new ConditionTypeConvertersFactory(conditionsData);
        }

        public void Init(ConditionsData data, IDictionary<string, BLConditionObject> objects)
        {
            Init(data);
            InitColumns(objects);
        }

        private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only operation menus of clause nodes are reordered; every other menu is left as
            // built.
            if (!(e.CurrentNode is ClauseNode clause) || e.MenuType != FilterControlMenuType.Clause)
            {
                return;
            }

            IEnumerable<object> clauseTypes = GetRuleFilterColumn(clause).GetClauseTypes();
            // Menu items keyed by Tag, which holds the clause type each item stands for; duplicate
            // tags would make ToDictionary throw.
            IDictionary<object, DXMenuItem> items = ((DXSubMenuItem) e.Menu).Items.ToDictionary(item => item.Tag);

            // Aliases the IsNull item as IsNullOrEmpty, so a column that lists IsNullOrEmpty keeps
            // that entry; IsNotNull is aliased the same way below.
            if (items.ContainsKey(ClauseType.IsNull))
            {
                items.Add(ClauseType.IsNullOrEmpty, items[ClauseType.IsNull]);
            }

            if (items.ContainsKey(ClauseType.IsNotNull))
            {
                items.Add(ClauseType.IsNotNullOrEmpty, items[ClauseType.IsNotNull]);
            }

            // Moves allowed items to the front in the column's order, then removes the rest. For
            // example, allowed [Equals, AnyOf] on a five-item menu puts Equals at 0 and AnyOf at
            // 1, then removes three items from index 2.
            int offset = 0;
            foreach (object type in clauseTypes)
            {
                if (items.ContainsKey(type))
                {
                    ((DXSubMenuItem) e.Menu).Items.Move(items[type], offset);
                    offset++;
                }
            }

            while (offset < ((DXSubMenuItem) e.Menu).Items.Count)
            {
                ((DXSubMenuItem) e.Menu).Items.RemoveAt(offset);
            }
        }

        private void OnFilterChanged(object sender, FilterChangedEventArgs e)
        {
            // Acts only when a clause's field or operation has changed.
            if (!(e.CurrentNode is ClauseNode clause) || e.Action != FilterChangedAction.OperationChange && e.Action != FilterChangedAction.FieldNameChange)
            {
                return;
            }

            ConditionFilterColumn column = GetRuleFilterColumn(clause);
            // An operation the current field does not allow is replaced by the column's default,
            // and the operand count is checked again.
            if (!column.IsValidClause(clause.Operation))
            {
                clause.Operation = column.GetDefaultOperation();
                clause.ValidateAdditionalOperands();
            }

            // The first operand is reset and the operands are rebuilt, so a value entered for the
            // old field or operation does not carry over.
            if (clause.AdditionalOperands.Any())
            {
                clause.ChangeValue(0, null);
                clause.UpdateAdditionalOperands();
            }
        }

        private void OnBeforeShowValueEditor(object sender, ShowValueEditorEventArgs e)
        {
            // The tooltip comes from the column's converter, and the base converter gives null.
            e.Editor.ToolTip = GetConditionTypeConverter(e.PropertyName).GetTooltip();
        }

        private ConditionFilterColumn GetRuleFilterColumn(ClauseNode node)
        {
            // Looks the column up by an OperandProperty built from the clause's field name.
            OperandProperty property = new OperandProperty(node.Property.Name);
            return (ConditionFilterColumn) FilterColumns[property];
        }

        public void InitColumns(IDictionary<string, BLConditionObject> conditionObjects)
        {
            // The new objects and a cleared factory are in place before any converter is requested
            // for the new columns.
            objects = conditionObjects;
            conditionTypeConvertersFactory.Clear();

            try
            {
                // The current criteria are dropped before the columns are replaced.
                SetSetFilterCriteria(null);

                FilterColumnCollection collection = new FilterColumnCollection();
                foreach (BLConditionObject column in conditionObjects.Values)
                {
                    RepositoryItem editor = GetConditionTypeConverter(column.Id, column.Type).CreateColumnEditor();
                    ConditionFilterColumn filterColumn = new ConditionFilterColumn(column, editor, conditionsData.ConditionOperationsIds);
                    collection.Add(filterColumn);
                }

                SetFilterColumnsCollection(collection, MenuManager);
            }
            catch (RuleSyntaxErrorException e)
            {
                MessageHelper.ProcessError(e);
            }
            catch (LogicException e)
            {
                MessageHelper.ShowErrorMessage(e.Message);
            }
        }

        public FilterColumnClauseClass GetFilterColumnClauseClass(string columnName)
        {
            return FilterColumns[columnName].ClauseClass;
        }

        public ICallArgument GetRuleColumnValue(string columnName, string value)
        {
            // Strips surrounding spaces and single quotes, then unescapes doubled quotes. For
            // example, 'it''s' becomes it's.
            string clearValue = value.Trim().Trim('\'');
            clearValue = clearValue.Replace("''", "'");

            ConditionFilterColumn filterColumn = (ConditionFilterColumn) FilterColumns[columnName];

            BaseConditionTypeConverter converter = GetConditionTypeConverter(columnName);
            // Empty text, a lone ?, or text the converter rejects is refused, with the column
            // caption in the message.
            if (string.IsNullOrEmpty(clearValue) || clearValue == "?" || !converter.Check(clearValue))
            {
                throw new InvalidUserInputDataException("Incorrect value '" + clearValue + "' for '" + filterColumn.ColumnCaption + "' field");
            }

            string text = converter.GetRuleColumnValue(clearValue);

            // Only IntegerFormula objects become parsed formula arguments; every other type stays
            // a string argument.
            if (objects[columnName].Type != conditionsData.ConditionObjectTypes.IntegerFormula)
            {
                return new StringCallArgument(text);
            }

            return new FormulaCallArgument(RuleParser.parseFormula(text));
        }

        /// <summary>
        /// Returns one value per argument, in order. A converter may add a message to errors and
        /// return null for an argument instead of throwing.
        /// </summary>
        public List<object> GetControlColumnValues(string columnName, IEnumerable<ICallArgument> values, List<string> errors)
        {
            BaseConditionTypeConverter converter = GetConditionTypeConverter(columnName);
            return values.Select(value => converter.GetControlColumnValue(GetValue(value), errors)).ToList();
        }

        private static string GetValue(ICallArgument value)
        {
            // A formula argument is turned back into text by visiting its tree with a formatter
            // that writes into a StringBuilder.
            if (value.IsString())
            {
                return value.GetString();
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            FormulaNodeFormatter formatter = new FormulaNodeFormatter(sb);
            value.GetFormula().Accept(formatter);
            return sb.ToString();
        }

        private BaseConditionTypeConverter GetConditionTypeConverter(string columnName)
        {
            // The explicit check gives an exception that names the missing column.
            if (!objects.ContainsKey(columnName))
            {
                throw new TorsatraException("conditionObjects doesn't contain key: " + columnName);
            }

            int type = objects[columnName].Type;
            return GetConditionTypeConverter(columnName, type);
        }

        private BaseConditionTypeConverter GetConditionTypeConverter(string columnName, int type)
        {
            return conditionTypeConvertersFactory.GetConditionTypeConverter(columnName, type);
        }

        /// <summary>
        /// Empty when no filter string is set.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(FilterString);

        /// <summary>
        /// Clears the criteria only if the user answers Yes.
        /// </summary>
        private void ClearRule()
        {
            DialogResult result = MessageHelper.ShowQuestionMessage(CLEAR_BAD_RULE_CODE);
            if (result != DialogResult.Yes)
            {
                return;
            }

            SetSetFilterCriteria(null);
        }

        /// <summary>
        /// Every criteria change in this class goes through this virtual method.
        /// </summary>
        protected virtual void SetSetFilterCriteria(CriteriaOperator criteriaOperator)
        {
            FilterCriteria = criteriaOperator;
        }

        /// <summary>
        /// An invalid value shows its message and returns false with null output; other exceptions
        /// propagate.
        /// </summary>
        public bool GetConditions(out string conditions)
        {
            try
            {
                FilterCriteriaParser parser = new FilterCriteriaParser(this, false, conditionsData.ConditionOperationsIds);
                conditions = parser.Parse();
            }
            catch (InvalidUserInputDataException e)
            {
                MessageHelper.ShowErrorMessage(e.Message);
                conditions = null;
                return false;
            }

            return true;
        }

        public void SetConditions(string conditions)
        {
            // Blank or whitespace text just clears the criteria.
            if (string.IsNullOrWhiteSpace(conditions))
            {
                SetSetFilterCriteria(null);
                return;
            }

            try
            {
                FilterCriteriaCompiller compiller = new FilterCriteriaCompiller(this, conditionsData.ConditionOperationsIds);
                compiller.Compile(conditions);
            }
            catch (RuleSyntaxErrorException)
            {
                // A syntax error clears the criteria before being rethrown to the caller.
                SetSetFilterCriteria(null);
                throw;
            }
            catch (LogicException e)
            {
                // A logic error is shown first, and the user then decides whether to clear the
                // rule.
                MessageHelper.ShowErrorMessage(e.Message);
                ClearRule();
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the control's own Update.
        /// </summary>
        void IConditionsControl.Update()
        {
            Update();
        }
    }
}
