/*
 * Turns rule text into a readable, multi-line description. GetDescription parses the text and
 * walks the tree. AND and OR groups, plain or negated, join their children's descriptions with the
 * group's upper-cased menu word. Each call node becomes "<[title] operation values>". Values pass
 * through the same converters as the conditions control, which add problems to a shared list. When
 * the walk ends, any collected problems are thrown together as one exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using OperationNode = Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules.OperationNode;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Filtering;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions
{
    internal class ConditionsDescription
    {
        private readonly IDictionary<string, BLConditionObject> objects;
        private readonly ConditionsData conditionsData;
        /// <summary>
        /// Shared by every converter call made through this instance; GetDescription throws if it
        /// holds any entry after the walk.
        /// </summary>
        private readonly List<string> errors;
        private readonly ConditionTypeConvertersFactory conditionTypeConvertersFactory;

        public ConditionsDescription(IDictionary<string, BLConditionObject> objects, ConditionsData conditionsData)
        {
            this.objects = objects;
            this.conditionsData = conditionsData;
            errors = new List<string>();
            conditionTypeConvertersFactory = new ConditionTypeConvertersFactory(conditionsData);
        }

        /// <summary>
        /// The offset is written before every group separator, the same at every nesting depth.
        /// </summary>
        public string GetDescription(string conditions, string offset)
        {
            IRuleNode ruleNode = RuleParser.parse(conditions);

            string description = AppendConditionDescriptions(ruleNode, offset);
            if (errors.Count > 0)
            {
                throw new LogicException(StringUtils.GetSeparatedString(errors, "\n"));
            }

            return description;
        }

        private string GetCallNodeDescription(IRuleNode node)
        {
            CallNode callNode = (CallNode) node;
            // The call's object id must be a key of objects, or the lookup throws.
            string columnName = objects[callNode.getObject()].Title;
            string expression = GetExpression(callNode);
            // Title A and expression B give "<[A] B>" followed by CRLF.
            return string.Format("<[{0}] {1}>\r\n", columnName, expression);
        }

        private ICollection<string> GetCallNodeDescriptions(ICollection<IRuleNode> nodes)
        {
            ICollection<string> codeBricks = new List<string>(nodes.Count);
            foreach (IRuleNode node in nodes)
            {
                codeBricks.Add(GetCallNodeDescription(node));
            }

            return codeBricks;
        }

        private string AppendConditionDescriptions(IRuleNode node, string offset)
        {
            // This is an exact type match, so a type derived from CallNode falls through to the
            // group checks and is rejected there.
            if (node.GetType() == typeof(CallNode))
            {
                return GetCallNodeDescription(node);
            }

            GroupType groupType;
            OperationNode operationNode;
            // NOT is accepted only directly around an AND or OR group. A wrapped node that is not
            // an OperationNode fails the cast.
            if (node is NotNode)
            {
                operationNode = (OperationNode) ((NotNode) node).getNode();
                if (operationNode is AndNode)
                {
                    groupType = GroupType.NotAnd;
                }
                else if (operationNode is OrNode)
                {
                    groupType = GroupType.NotOr;
                }
                else
                {
                    throw new TorsatraException("Unsupported node type: " + operationNode.GetType());
                }
            }
            else if (node is AndNode)
            {
                groupType = GroupType.And;
                operationNode = (OperationNode) node;
            }
            else if (node is OrNode)
            {
                groupType = GroupType.Or;
                operationNode = (OperationNode) node;
            }
            else
            {
                throw new TorsatraException("Unsupported node type: " + node.GetType());
            }

            // Children are described recursively, and each call-node child already ends with CRLF.
            ICollection<string> codeBricks = new List<string>(operationNode.Nodes.Count);
            foreach (IRuleNode callNode in operationNode.Nodes)
            {
                codeBricks.Add(AppendConditionDescriptions(callNode, offset));
            }

            string separator = OperationHelper.GetMenuStringByType(groupType).ToUpper();
            // With offset "  " and a menu word that upper-cases to AND, children are joined by
            // CRLF, a space, then "  AND ".
            string separatorWithOffset = string.Format("\r\n {0} ", offset + separator);
            return StringUtils.GetSeparatedString(codeBricks, separatorWithOffset);
        }

        private List<object> GetValues(string columnName, IEnumerable<string> values)
        {
            if (!objects.ContainsKey(columnName))
            {
                throw new TorsatraException("Unknown column: " + columnName);
            }

            BLConditionObject column = objects[columnName];
            BaseConditionTypeConverter converter = conditionTypeConvertersFactory.GetConditionTypeConverter(columnName, column.Type);
            // Null values give a null list. Each converter may add to errors and return null for a
            // value.
            return values?.Select(value => converter.GetControlColumnValue(value, errors)).ToList();
        }

        private string GetExpression(CallNode node)
        {
            // The method id maps to a ClauseType or a FunctionOperatorType. Function operators are
            // described by their menu text alone, without operands.
            object clauseType = ClauseTypeConverter.GetClauseType(node.getMethod(), conditionsData.ConditionOperationsIds);
            string typeDescription;
            if (clauseType is ClauseType t)
            {
                typeDescription = OperationHelper.GetMenuStringByType(t);
            }
            else
            {
                return OperationHelper.GetMenuStringByFunctionType((FunctionOperatorType)clauseType);
            }

            string objectName = node.getObject();

            // Only string arguments are kept, so formula arguments add no operand text.
            IEnumerable<string> values = node.getArguments()?.Where(arg => arg.IsString()).Select(arg => arg.GetString());
            List<object> operands = GetValues(objectName, values);

            if (clauseType is ClauseType ct)
            {
                switch (ct)
                {
                    case ClauseType.AnyOf:
                    case ClauseType.NoneOf:
                        // Lists every operand, separated by commas.
                        return typeDescription + " " + StringUtils.GetSeparatedString(operands, ", ");
                    case ClauseType.Equals:
                    case ClauseType.DoesNotEqual:
                    case ClauseType.Greater:
                    case ClauseType.GreaterOrEqual:
                    case ClauseType.Less:
                    case ClauseType.LessOrEqual:
                    case ClauseType.Like:
                    case ClauseType.NotLike:
                        // Single-operand operations show only the first value.
                        return string.Format("{0} {1}", typeDescription, operands[0]);
                    case ClauseType.Between:
                    case ClauseType.NotBetween:
                        // Shows the two bounds, as "{operation} 1 and 5".
                        return string.Format("{0} {1} and {2}", typeDescription, operands[0], operands[1]);
                }
            }

            // Clause types not listed above, such as the null checks, show only the operation
            // text.
            return typeDescription;
        }
    }
}
