/*
 * Keeps a list of ExtendedCondition objects and the filter control's clause tree in step in both
 * directions. Assigning ExtendedConditions parses each condition string, feeds the field clauses
 * to the base Conditions property, then fills each clause node's data, money flag and currency
 * editor by position. Edits in the tree come back through FilterCriteriaChanged, which clears and
 * refills the same list from the clause nodes and appends a currency clause for money fields. The
 * isInitializing flag keeps the two directions from running into each other, and both use the
 * currency converter found in OnConditionObjectsChanged.
 */
using DevExpress.Data.Filtering.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.Parser;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal abstract class ExtendedConditionsControl : ConditionsControl
    {
        public static readonly DependencyProperty ExtendedConditionsProperty;
        public static readonly DependencyProperty CurrencyConditionTypeProperty;
        public static readonly DependencyProperty ParameterMenuItemsProperty;

        /// <summary>
        /// Converter of the condition object whose type equals CurrencyConditionType; maps currency
        /// values between rule text and editor values, and is set in OnConditionObjectsChanged only
        /// when such an object exists.
        /// </summary>
        protected BaseConditionTypeConverter currencyConverter;

        /// <summary>
        /// Its Id names the currency call that FilterCriteriaChanged appends to money clauses.
        /// </summary>
        private BLConditionObject currencyObject;
        /// <summary>
        /// True while OnExtendedConditionsChanged fills the nodes, so the editor changes it makes
        /// do not run FilterCriteriaChanged.
        /// </summary>
        private bool isInitializing;

        static ExtendedConditionsControl()
        {
            ExtendedConditionsProperty = DependencyProperty.Register(nameof(ExtendedConditions), typeof(IList<ExtendedCondition>), typeof(ExtendedConditionsControl),
                new PropertyMetadata(null, OnExtendedConditionsChanged));
            // Type id that marks a condition object as the currency object; read in
            // OnConditionObjectsChanged.
            CurrencyConditionTypeProperty = DependencyProperty.Register(nameof(CurrencyConditionType), typeof(int), typeof(ExtendedConditionsControl));
            ParameterMenuItemsProperty = DependencyProperty.Register(nameof(ParameterMenuItems), typeof(IReadOnlyList<IMenuItem>), typeof(ExtendedConditionsControl));
        }

        private static void OnExtendedConditionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ExtendedConditionsControl)d;
            control.OnExtendedConditionsChanged();
        }

        public IList<ExtendedCondition> ExtendedConditions
        {
            get => (IList<ExtendedCondition>)GetValue(ExtendedConditionsProperty);
            set => SetValue(ExtendedConditionsProperty, value);
        }

        public int CurrencyConditionType
        {
            get => (int)GetValue(CurrencyConditionTypeProperty);
            set => SetValue(CurrencyConditionTypeProperty, value);
        }

        public IReadOnlyList<IMenuItem> ParameterMenuItems
        {
            get => (IReadOnlyList<IMenuItem>)GetValue(ParameterMenuItemsProperty);
            set => SetValue(ParameterMenuItemsProperty, value);
        }

        protected override ConditionTypeConvertersFactory CreateConditionTypeConvertersFactory(ConditionsData conditionsData)
        {
            // The factory captures ParameterMenuItems as it is at this call; later assignments to
            // the property do not reach it.
            return new ExtendedConditionTypeConvertersFactory(ParameterMenuItems, conditionsData);
        }

        /// <summary>
        /// Rebuilds the clause tree from ExtendedConditions; a null list just clears Conditions.
        /// </summary>
        private void OnExtendedConditionsChanged()
        {
            if (ExtendedConditions == null)
            {
                Conditions = null;
                return;
            }

            // Set before any editor value is written below: writing CurrencyEditor.EditValue fires
            // FilterCriteriaChanged, which would clear ExtendedConditions while the loop further
            // down still reads it by index.
            isInitializing = true;

            var stringBuilder = new StringBuilder();
            ICollection<string> conditions = new List<string>();
            ICollection<ExtendedCondition> invalidConditions = new List<ExtendedCondition>();
            foreach (ExtendedCondition extendedCondition in ExtendedConditions)
            {
                try
                {
                    // A condition is either a single field call or an AndNode whose first node is
                    // the field call and whose second is the currency call; only the field call
                    // goes into Conditions. Any parse or cast failure marks the condition invalid.
                    IRuleNode ruleNode = RuleParser.parse(extendedCondition.Condition);
                    CallNode callNode;
                    if (ruleNode is AndNode andNode)
                    {
                        callNode = (CallNode)andNode.Nodes.ToList()[0];
                    }
                    else
                    {
                        callNode = (CallNode)ruleNode;
                    }
                    // The builder is shared across iterations, so it is cleared before each call
                    // writes its text.
                    stringBuilder.Clear();
                    callNode.Accept(stringBuilder);
                    conditions.Add(stringBuilder.ToString());
                }
                catch (Exception)
                {
                    invalidConditions.Add(extendedCondition);
                }
            }

            // Example: with three conditions where the second fails to parse, Conditions becomes
            // the first and third field calls joined by ' and '; an empty list gives an empty
            // string.
            Conditions = string.Join(" and ", conditions);
            // Invalid conditions are removed only after the loop, since removing during the
            // foreach would invalidate its enumeration for a List<T>; the caller's list itself
            // loses them.
            foreach (ExtendedCondition invalidCondition in invalidConditions)
            {
                ExtendedConditions.Remove(invalidCondition);
            }

            // Pairs the i-th surviving condition with the i-th sub node of the root, relying on
            // the tree built from Conditions holding one clause node per condition in the same
            // order.
            for (var i = 0; i < ExtendedConditions.Count; i++)
            {
                var node = (ExtendedClauseNode)RootNode.SubNodes[i];
                ExtendedCondition extendedCondition = ExtendedConditions[i];
                node.ExtendedData = extendedCondition.Data;

                var fieldName = node.FirstOperand.PropertyName;
                // ConditionObjects is keyed by the field's property name, so every field in the
                // tree is expected to be a known condition object.
                node.IsMoneyType = ConditionObjects[fieldName].Type == ConditionsData.ConditionObjectTypes.MoneyType;

                // The condition is parsed a second time to reach the currency call's first
                // argument, which is converted from rule text to the editor's value; this needs
                // currencyConverter to have been set.
                if (RuleParser.parse(extendedCondition.Condition) is AndNode parsedCondition)
                {
                    var currency = ((CallNode)parsedCondition.Nodes.ToList()[1]).getArguments().First().GetString();
                    currency = currencyConverter.GetControlColumnValue(currency, new List<string>())?.ToString();
                    // Because isInitializing is set, the EditValueChanged this causes returns
                    // early from FilterCriteriaChanged.
                    node.CurrencyEditor.EditValue = currency;
                }
            }

            isInitializing = false;
        }

        /// <summary>
        /// With no matching currency object, currencyObject is cleared but currencyConverter keeps
        /// any earlier value; a null ConditionObjects leaves both unchanged.
        /// </summary>
        protected override void OnConditionObjectsChanged()
        {
            base.OnConditionObjectsChanged();
            if (ConditionObjects == null)
            {
                return;
            }

            currencyObject = ConditionObjects.Values.FirstOrDefault(obj => obj.Type == CurrencyConditionType);
            if (currencyObject != null)
            {
                currencyConverter = GetConditionTypeConverter(currencyObject.Id);
            }
        }

        /// <summary>
        /// Does nothing while no list is bound or while OnExtendedConditionsChanged is filling the
        /// nodes.
        /// </summary>
        public override void FilterCriteriaChanged()
        {
            if (ExtendedConditions == null || isInitializing)
            {
                return;
            }

            var stringBuilder = new StringBuilder();
            var parser = new FilterCriteriaParser(this, false, ConditionsData.ConditionOperationsIds);
            // The list is cleared and refilled in place, ending with one entry per
            // ExtendedClauseNode directly under the root, in tree order; other sub nodes such as
            // groups are skipped.
            ExtendedConditions.Clear();
            ICollection<string> errors = new List<string>();
            foreach (INode node in RootNode.SubNodes)
            {
                if (node is ExtendedClauseNode clauseNode)
                {
                    var fieldName = clauseNode.FirstOperand.PropertyName;
                    // Recomputed on every pass because the clause's field may have changed since
                    // the last one.
                    clauseNode.IsMoneyType = ConditionObjects[fieldName].Type == ConditionsData.ConditionObjectTypes.MoneyType;
                    try
                    {
                        stringBuilder.Clear();
                        stringBuilder.Append(parser.Parse(ToCriteria(node)));
                        // Example: a money clause with a currency picked gives its criteria text,
                        // then ' and ', then an Equals call on the currency object with the rule
                        // form of that currency; an empty editor adds no currency call, matching
                        // its 'Any currency' text.
                        if (clauseNode.IsMoneyType)
                        {
                            var editorCurrency = clauseNode.CurrencyEditor?.EditValue?.ToString();
                            if (!string.IsNullOrEmpty(editorCurrency))
                            {
                                editorCurrency = currencyConverter.GetRuleColumnValue(editorCurrency);
                                var operationId = ClauseTypeConverter.GetOperationId(ClauseType.Equals, ConditionsData.ConditionOperationsIds);
                                var callNode = new CallNode(currencyObject.Id, operationId, new List<ICallArgument>()
                                {
                                    new StringCallArgument(editorCurrency)
                                }, false);
                                stringBuilder.Append(" and ");
                                callNode.Accept(stringBuilder);
                            }
                        }
                    }
                    catch (Com.Torsatra.ServiceManager.General.InvalidUserInputDataException e)
                    {
                        errors.Add(e.Message);
                    }

                    ExtendedConditions.Add(new ExtendedCondition(stringBuilder.ToString(), clauseNode.ExtendedData));
                }
            }
            // The messages from this pass replace the previous ErrorMessage.
            ErrorMessage = StringUtils.GetMultiLineString(errors);
        }

        /// <summary>
        /// Subclasses provide the factory, which decides which per-row data each clause node gets.
        /// </summary>
        protected override INodesFactory CreateNodesFactory()
        {
            return CreateExtendedNodesFactory();
        }

        protected abstract INodesFactory CreateExtendedNodesFactory();
    }
}
