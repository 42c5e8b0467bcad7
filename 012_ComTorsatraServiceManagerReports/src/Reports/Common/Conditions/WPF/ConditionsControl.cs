/*
 * A DevExpress WPF filter control that keeps its filter criteria and the rule string in Conditions
 * in step, in both directions. Setting ConditionObjects rebuilds one column per condition object,
 * and setting Conditions hands the rule and this control to FilterCriteriaCompiller. When a layout
 * pass finds the shown criteria changed, FilterCriteriaParser turns them back into Conditions and
 * calls GetRuleColumnValue here for each literal. The converter factory is built from whatever
 * ConditionsData holds at its first use. Errors caused by user values surface through
 * ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.Parser;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpf.Editors.Filtering;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF
{
    class ConditionsControl : FilterControl, IConditionsControl
    {
        /// <summary>
        /// Created lazily and kept for the control's lifetime; Clear is called on it whenever
        /// condition objects change.
        /// </summary>
        private ConditionTypeConvertersFactory conditionTypeConvertersFactory;

        public static readonly DependencyProperty ConditionsDataProperty = DependencyProperty.Register(
            nameof(ConditionsData), typeof(ConditionsData), typeof(ConditionsControl));

        public static readonly DependencyProperty ConditionObjectsProperty = DependencyProperty.Register(
            nameof(ConditionObjects), typeof(IDictionary<string, BLConditionObject>), typeof(ConditionsControl),
            new PropertyMetadata(null, OnConditionObjectsChanged));

        /// <summary>
        /// Two-way by default, so a binding receives the rule text written by
        /// FilterCriteriaChanged; each new value runs OnConditionsChanged.
        /// </summary>
        public static readonly DependencyProperty ConditionsProperty = DependencyProperty.Register(
            nameof(Conditions), typeof(string), typeof(ConditionsControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnConditionsChanged));

        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register(
            nameof(ErrorMessage), typeof(string), typeof(ConditionsControl));

        private static void OnConditionObjectsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var conditionsControl = (ConditionsControl)obj;
            conditionsControl.OnConditionObjectsChanged();
        }

        private static void OnConditionsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var conditionsControl = (ConditionsControl)obj;
            conditionsControl.OnConditionsChanged();
        }

        public ConditionsControl()
        {
            LayoutUpdated += OnLayoutUpdated;
        }

        /// <summary>
        /// Reads the criteria the control currently shows rather than FilterCriteria; the parser
        /// returns an empty rule when these are null.
        /// </summary>
        public bool IsEmpty => ActualFilterCriteria == null;

        public ConditionsData ConditionsData
        {
            get { return (ConditionsData)GetValue(ConditionsDataProperty); }
            set { SetValue(ConditionsDataProperty, value); }
        }

        public IReadOnlyDictionary<string, BLConditionObject> ConditionObjects
        {
            get { return (IReadOnlyDictionary<string, BLConditionObject>)GetValue(ConditionObjectsProperty); }
            set { SetValue(ConditionObjectsProperty, value); }
        }

        public string Conditions
        {
            get { return (string)GetValue(ConditionsProperty); }
            set { SetValue(ConditionsProperty, value); }
        }

        public string ErrorMessage
        {
            get { return (string)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        public FilterColumnClauseClass GetFilterColumnClauseClass(string columnName)
        {
            return GetColumnByFieldName(columnName).ClauseClass;
        }

        public ICallArgument GetRuleColumnValue(string columnName, string value)
        {
            // Trims whitespace, then every leading and trailing single quote, then turns doubled
            // quotes into one. For example, the literal 'O''Brien' becomes O''Brien and then
            // O'Brien.
            string withoutQuotes = value.Trim().Trim('\'');
            withoutQuotes = withoutQuotes.Replace("''", "'");
            var column = GetColumnByFieldName(columnName);
            var converter = GetConditionTypeConverter(columnName);

            // An empty value, the literal ?, or a value the column's converter rejects throws
            // InvalidUserInputDataException naming the column caption, which FilterCriteriaChanged
            // shows in ErrorMessage.
            if (string.IsNullOrEmpty(withoutQuotes) || withoutQuotes == "?" || !converter.Check(withoutQuotes))
            {
                throw new InvalidUserInputDataException(string.Format("Incorrect value '{0}' for '{1}' field", withoutQuotes,
                        column.ColumnCaption));
            }

            string converted = converter.GetRuleColumnValue(withoutQuotes);

            // Only integer-formula columns parse the converted text into a formula argument; all
            // other types keep it as a string.
            if (ConditionObjects[columnName].Type != ConditionsData.ConditionObjectTypes.IntegerFormula)
            {
                return new StringCallArgument(converted);
            }

            return new FormulaCallArgument(RuleParser.parseFormula(converted));
        }

        /// <summary>
        /// Works in the reverse direction: each stored argument is turned back into text, formulas
        /// through FormulaNodeFormatter, and the column's converter then turns that text into the
        /// control's value.
        /// </summary>
        public List<object> GetControlColumnValues(string columnName, IEnumerable<ICallArgument> values, List<string> errors)
        {
            var converter = GetConditionTypeConverter(columnName);

            return values.Select(value => (object)converter.GetControlColumnValue(GetValue(value), errors)).ToList();
        }
        
        private static string GetValue(ICallArgument value)
        {
            if (value.IsString())
            {
                return value.GetString();
            }

            var sb = new System.Text.StringBuilder();
            var writer = new FormulaNodeFormatter(sb);
            value.GetFormula().Accept(writer);

            return sb.ToString();
        }

        protected ConditionTypeConverters.BaseConditionTypeConverter GetConditionTypeConverter(string columnName)
        {
            // An unknown column throws TorsatraException with its name instead of a bare
            // KeyNotFoundException.
            if (!ConditionObjects.ContainsKey(columnName))
            {
                throw new TorsatraException("conditionObjects doesn't contain key: " + columnName);
            }

            int type = ConditionObjects[columnName].Type;

            return GetConditionTypeConvertersFactory().GetConditionTypeConverter(columnName, type);
        }

        public void Update()
        {
        }


        private ConditionTypeConvertersFactory GetConditionTypeConvertersFactory()
        {
            // Built from ConditionsData on the first call only; a later change to ConditionsData
            // does not replace it.
            return conditionTypeConvertersFactory ?? (conditionTypeConvertersFactory = CreateConditionTypeConvertersFactory(ConditionsData));
        }

        protected virtual ConditionTypeConvertersFactory CreateConditionTypeConvertersFactory(ConditionsData conditionsData)
        {
            return new ConditionTypeConvertersFactory(conditionsData);
        }

        /// <summary>
        /// A null dictionary is ignored. Otherwise the factory is cleared, the criteria are
        /// dropped, and a column with a type-specific editor is built for each object.
        /// FilterColumns is assigned only after every column is built, so a failure partway through
        /// leaves the previous columns in place. Rule syntax and logic errors are reported to the
        /// user, not rethrown.
        /// </summary>
        protected virtual void OnConditionObjectsChanged()
        {
            if (ConditionObjects == null)
            {
                return;
            }

            var converterFactory = GetConditionTypeConvertersFactory();
            converterFactory.Clear();

            try
            {
                FilterCriteria = null;
                List<FilterColumn> filterColumns = new List<FilterColumn>();

                foreach (var conditionObject in ConditionObjects.Values)
                {
                    var editor = CreateColumnEditor(conditionObject.Id, conditionObject.Type);
                    var column = new ConditionFilterColumn(conditionObject, editor, ConditionsData.ConditionOperationsIds);
                    filterColumns.Add(column);
                }

                FilterColumns = filterColumns;
            }
            catch (RuleSyntaxErrorException exc)
            {
                MessageHelper.ProcessError(exc);
            }
            catch (LogicException exc)
            {
                MessageHelper.ShowErrorMessage(exc.Message);
            }
        }

        private DevExpress.Xpf.Editors.Settings.BaseEditSettings CreateColumnEditor(string columnName, int type)
        {
            return GetConditionTypeConvertersFactory().GetConditionTypeConverter(columnName, type).CreateColumnEditor();
        }

        private void OnConditionsChanged()
        {
            // Blank or whitespace-only text clears the criteria without compiling.
            if (string.IsNullOrWhiteSpace(Conditions))
            {
                FilterCriteria = null;
                return;
            }

            // A syntax error clears the criteria and is rethrown to the caller. A logic error is
            // shown, and the user is then asked whether to clear the rule.
            try
            {
                new FilterCriteriaCompiller(this, ConditionsData.ConditionOperationsIds).Compile(Conditions);
            }
            catch (RuleSyntaxErrorException)
            {
                FilterCriteria = null;
                throw;
            }
            catch (LogicException exc)
            {
                MessageHelper.ShowErrorMessage(exc.Message);
                ClearRule();
            }
        }

        private const string CLEAR_BAD_RULE_CODE = "Clear wrong conditions?";

        private void ClearRule()
        {
            // Any answer other than Yes keeps the current criteria.
            if (MessageHelper.ShowQuestionMessage(CLEAR_BAD_RULE_CODE) != DialogResult.Yes)
            {
                return;
            }

            FilterCriteria = null;
        }

        /// <summary>
        /// Runs on every layout pass. Copying ActualFilterCriteria into FilterCriteria makes later
        /// passes see the two as equal, so the rule is parsed only once per change.
        /// </summary>
        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            if (Equals(ActualFilterCriteria, FilterCriteria))
            {
                return;
            }

            FilterCriteria = ActualFilterCriteria;
            FilterCriteriaChanged();
        }

        /// <summary>
        /// Writing Conditions runs OnConditionsChanged only when the text differs, because WPF
        /// raises the callback only on a changed value. Bad user input leaves Conditions as it was
        /// and puts the message into ErrorMessage; other exceptions propagate.
        /// </summary>
        public virtual void FilterCriteriaChanged()
        {
            try
            {
                Conditions = new FilterCriteriaParser(this, false, ConditionsData.ConditionOperationsIds).Parse();
                ErrorMessage = string.Empty;
            }
            catch (InvalidUserInputDataException exc)
            {
                ErrorMessage = exc.Message;
            }
        }

        /// <summary>
        /// Lets the parser and compiler read and set the base FilterCriteria through the interface.
        /// </summary>
        CriteriaOperator IConditionsControl.FilterCriteria
        {
            get { return FilterCriteria; }
            set { FilterCriteria = value; }
        }
    }

}
