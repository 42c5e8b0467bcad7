/*
 * Compiles rule text into a DevExpress filter criteria tree and assigns it to an
 * IConditionsControl. Compile resets the shared error list, parses the rule and walks the tree
 * recursively. And and Or nodes become group operators over their children, Not wraps its child,
 * and call nodes become unary, function, In, binary or between operators. Operand values come from
 * the editor's GetControlColumnValues, which receives the error list. Messages gathered across the
 * whole tree are raised together after the criteria has been assigned.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.Parser
{
    internal class FilterCriteriaCompiller
    {
        private readonly IConditionsControl editor;
        private readonly BLConditionOperationsIds conditionOperationsIds;
        /// <summary>
        /// Reset by each Compile call and passed to the editor while call nodes compile, so it must
        /// be set before GetCriteriaOperator runs.
        /// </summary>
        private List<string> errors;

        public FilterCriteriaCompiller(IConditionsControl editor, BLConditionOperationsIds conditionOperationsIds)
        {
            this.editor = editor;
            this.conditionOperationsIds = conditionOperationsIds;
        }

        private static string GetControlColumnName(string columnName)
        {
            // Rule object names are used unchanged as control column names.
            return columnName;
        }

        private CriteriaOperator GetCriteriaOperator(IRuleNode node)
        {
            System.Type type = node.GetType();
            // Compares exact runtime types, so a subclass of these node types falls through to the
            // exception below.
            if (type == typeof(AndNode))
            {
                AndNode andNode = (AndNode)node;
                IEnumerable<CriteriaOperator> operators = GetCriteriaOperatorCollection(andNode.Nodes);
                return new GroupOperator(GroupOperatorType.And, operators);
            }
            if (type == typeof(OrNode))
            {
                OrNode orNode = (OrNode)node;
                IEnumerable<CriteriaOperator> operators = GetCriteriaOperatorCollection(orNode.Nodes);
                return new GroupOperator(GroupOperatorType.Or, operators);
            }
            if (type == typeof(NotNode))
            {
                NotNode notNode = (NotNode)node;
                return new NotOperator(GetCriteriaOperator(notNode.getNode()));
            }
            if (type == typeof(CallNode))
            {
                return CompileCallNode((CallNode)node);
            }
            throw new RuleSyntaxErrorException("Unsupported rule node type '" + type + "'");
        }

        private IEnumerable<CriteriaOperator> GetCriteriaOperatorCollection(ICollection<IRuleNode> nodes)
        {
            ICollection<CriteriaOperator> operators = new List<CriteriaOperator>(nodes.Count);
            foreach (IRuleNode node in nodes)
            {
                operators.Add(GetCriteriaOperator(node));
            }
            return operators;
        }

        private static UnaryOperator UnaryNot(CriteriaOperator co)
        {
            return new UnaryOperator(UnaryOperatorType.Not, co);
        }

        private CriteriaOperator UnaryIsNull(string propertyName)
        {
            // Non-lookup columns use IsNullOrEmpty, so empty text also counts as missing; lookup
            // columns test for null only.
            if (editor.GetFilterColumnClauseClass(propertyName) != FilterColumnClauseClass.Lookup)
            {
                return new FunctionOperator(FunctionOperatorType.IsNullOrEmpty, new OperandProperty(propertyName));
            }
            else
            {
                return new UnaryOperator(UnaryOperatorType.IsNull, propertyName);
            }
        }

        private CriteriaOperator CompileCallNode(CallNode node)
        {
            string method = node.getMethod();
            string property = GetControlColumnName(node.getObject());
            BLConditionOperationsIds ids = conditionOperationsIds;
            // Null tests and date-interval tests need no operands, so they are handled before
            // operand values are fetched.
            if (method == ids.IsNullOrEmpty)
            {
                return UnaryIsNull(property);
            }
            if (method == ids.IsNotNullOrEmpty)
            {
                return UnaryNot(UnaryIsNull(property));
            }
            // The date operator map is rebuilt from the same ids for each call node.
            DateTimeOperators dtOperators = new DateTimeOperators(ids);
            FunctionOperatorType functionOperator = dtOperators.GetFunctionOperatorType(method);
            if (functionOperator != FunctionOperatorType.None)
            {
                return new FunctionOperator(functionOperator, new OperandProperty(property));
            }
            // The error list is passed along, and the converters in this document add messages to
            // it and return null instead of throwing.
            List<object> values = editor.GetControlColumnValues(node.getObject(), node.getArguments(), errors);
            if (values.Count == 0)
            {
                throw new RuleSyntaxErrorException("Compile criteria operator error. Operands not found.");
            }
            // In-list tests use every operand. For example, values "a" and "b" with IsNoneOf give
            // Not(property In ("a", "b")).
            if (method == ids.IsAnyOf)
            {
                return new InOperator(property, values);
            }
            if (method == ids.IsNoneOf)
            {
                return UnaryNot(new InOperator(property, values));
            }
            // Comparison and Like methods use only the first operand.
            object operand1 = values[0];
            if (method == ids.IsEqual)
            {
                return new BinaryOperator(property, operand1, BinaryOperatorType.Equal);
            }
            if (method == ids.IsNotEqual)
            {
                return new BinaryOperator(property, operand1, BinaryOperatorType.NotEqual);
            }
            if (method == ids.IsGreaterThan)
            {
                return new BinaryOperator(property, operand1, BinaryOperatorType.Greater);
            }
            if (method == ids.IsGreaterEqual)
            {
                return new BinaryOperator(property, operand1, BinaryOperatorType.GreaterOrEqual);
            }
            if (method == ids.IsLessThan)
            {
                return new BinaryOperator(property, operand1, BinaryOperatorType.Less);
            }
            if (method == ids.IsLessEqual)
            {
                return new BinaryOperator(property, operand1, BinaryOperatorType.LessOrEqual);
            }
            // Like maps to a Contains function, so the operand matches as a substring of the
            // column value.
            if (method == ids.IsLike)
            {
                return new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty(property), new OperandValue(operand1));
            }
            if (method == ids.IsNotLike)
            {
                return UnaryNot(new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty(property), new OperandValue(operand1)));
            }
            // Between methods need at least two operands; values 10 and 20 give property
            // Between(10, 20).
            object operand2 = values[1];
            if (method == ids.IsBetween)
            {
                return new BetweenOperator(property, operand1, operand2);
            }
            if (method == ids.IsNotBetween)
            {
                return UnaryNot(new BetweenOperator(property, operand1, operand2));
            }
            throw new RuleSyntaxErrorException("Unsupported CallRule method type '" + method + "'.");
        }

        public void Compile(string rule)
        {
            errors = new List<string>();
            IRuleNode node = RuleParser.parse(rule);
            // The criteria is assigned before errors are checked, so the editor holds it even when
            // the exception below is thrown.
            editor.FilterCriteria = GetCriteriaOperator(node);
            if (errors.Count > 0)
            {
                // All collected messages are joined with newlines into one exception, and Update
                // is skipped.
                throw new LogicException(StringUtils.GetSeparatedString(errors, "\n"));
            }
            editor.Update();
        }
    }
}
