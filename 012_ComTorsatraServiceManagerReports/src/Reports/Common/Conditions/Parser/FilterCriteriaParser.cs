/*
 * Turns a DevExpress filter criteria tree into rule text. Parse first asks the editor whether it
 * is empty. If not, it walks the tree through GetNode, which checks the exact runtime type of each
 * operator and hands it to a Create method. Those methods build AndNode, OrNode, NotNode and
 * CallNode objects, and the root node then writes itself into a StringBuilder. Operators are
 * mapped to ids from the shared BLConditionOperationsIds, and each compared value goes back to the
 * editor to be cleaned and converted. Negation travels downward as the unaryNot flag.
 */
using System;
using System.Text;

using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

using DevExpress.Data.Filtering;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.Parser
{
    class FilterCriteriaParser
    {
        /// <summary>
        /// Supplies the emptiness check, the criteria to parse and the conversion of each literal
        /// into a call argument.
        /// </summary>
        private readonly IConditionsControl editor;
        /// <summary>
        /// Passed unchanged as the last argument of every CallNode built here.
        /// </summary>
        private readonly bool defaultValue;
        /// <summary>
        /// Source of the operation id strings that each operator and function is mapped to.
        /// </summary>
        private readonly BLConditionOperationsIds conditionOperationsIds;

        public FilterCriteriaParser(IConditionsControl editor, bool defaultValue, BLConditionOperationsIds conditionOperationsIds)
        {
            this.editor = editor;
            this.defaultValue = defaultValue;
            this.conditionOperationsIds = conditionOperationsIds;
        }

        /// <summary>
        /// Strips every square bracket, so the property text [Status] becomes Status, which is the
        /// key the editor uses to look up columns.
        /// </summary>
        private static string GetColunmName(string name)
        {
            return name.Replace("[", "").Replace("]", string.Empty);
        }

        /// <summary>
        /// Folds the operands from parameterIndex onward into nested two-child AndNodes that lean
        /// right. With four operands, Count - 2 is 2, so indexes 0 and 1 recurse and index 2 takes
        /// the last pair, giving And(op0, And(op1, And(op2, op3))). The last step reads
        /// parameterIndex + 1, so at least two operands must remain. Operands are built with
        /// unaryNot false, and GetNode adds any negation of the whole group.
        /// </summary>
        private AndNode CreateAndGroupNode(GroupOperator op, int parameterIndex)
        {
            if (op.Operands.Count - 2 > parameterIndex)
                return new AndNode(new IRuleNode[] {
                    GetNode(op.Operands[parameterIndex], false), 
                    CreateAndGroupNode(op, parameterIndex + 1)});

            return new AndNode(new IRuleNode[] {
                GetNode(op.Operands[parameterIndex], false), 
                GetNode(op.Operands[parameterIndex + 1], false)});
        }

        /// <summary>
        /// Same right-leaning fold as CreateAndGroupNode, producing nested OrNodes.
        /// </summary>
        private OrNode CreateOrGroupNode(GroupOperator op, int parameterIndex)
        {
            if (op.Operands.Count - 2 > parameterIndex)
                return new OrNode(new IRuleNode[] {
                    GetNode(op.Operands[parameterIndex], false), 
                    CreateOrGroupNode(op, parameterIndex + 1)});

            return new OrNode(new IRuleNode[] {
                GetNode(op.Operands[parameterIndex], false), 
                GetNode(op.Operands[parameterIndex + 1], false)});
        }

        /// <summary>
        /// Wraps the operand's node in an explicit NotNode and builds the operand itself without
        /// negation.
        /// </summary>
        private NotNode CreateNotGroupNode(UnaryOperator op)
        {
            return new NotNode(GetNode(op.Operand, false));
        }

        /// <summary>
        /// Maps the six comparison operators to their operation ids; any other binary operator type
        /// throws RuleSyntaxErrorException.
        /// </summary>
        private string GetCallMethod(BinaryOperatorType type)
        {
            switch (type)
            {
                case BinaryOperatorType.Equal:
                    return conditionOperationsIds.IsEqual;
                case BinaryOperatorType.NotEqual:
                    return conditionOperationsIds.IsNotEqual;
                case BinaryOperatorType.Greater:
                    return conditionOperationsIds.IsGreaterThan;
                case BinaryOperatorType.GreaterOrEqual:
                    return conditionOperationsIds.IsGreaterEqual;
                case BinaryOperatorType.Less:
                    return conditionOperationsIds.IsLessThan;
                case BinaryOperatorType.LessOrEqual:
                    return conditionOperationsIds.IsLessEqual;
                default:
                    throw new RuleSyntaxErrorException("Unsupported binary operator type '" + type.ToString() + "'");
            }
        }

        /// <summary>
        /// Date-time functions are looked up first, and a found id is returned as is, so unaryNot
        /// does not change it. Otherwise, IsNullOrEmpty and the Like/Contains pair choose the
        /// negated or plain id by unaryNot, and Like and Contains share one operation. Anything
        /// else throws TorsatraException, a different exception type from the binary case.
        /// </summary>
        private string GetCallMethod(FunctionOperatorType type, bool unaryNot)
        {
            var result = new DateTimeOperators(conditionOperationsIds).GetCondirionOperationId(type);
            if (!string.IsNullOrEmpty(result)) {
                return result;
            }

            switch (type)
            {
                case FunctionOperatorType.IsNullOrEmpty:
                    return unaryNot ? conditionOperationsIds.IsNotNullOrEmpty : conditionOperationsIds.IsNullOrEmpty;
                case FunctionOperatorType.Like:
                case FunctionOperatorType.Contains:
                    return unaryNot ? conditionOperationsIds.IsNotLike : conditionOperationsIds.IsLike;
                default:
                    throw new TorsatraException("Unsupported function operator type: " + type.ToString());
            }
        }

        private CallNode CreateBinaryOperator(BinaryOperator op)
        {
            // The left side is read as text and stripped of brackets. The editor cleans and
            // converts the literal text of the right side and may throw on bad input.
            string columnName = GetColunmName(op.LeftOperand.LegacyToString());
            string callMethod = GetCallMethod(op.OperatorType);
            var columnValue = editor.GetRuleColumnValue(columnName, op.RightOperand.LegacyToString());
            var callArguments = new System.Collections.Generic.List<ICallArgument> { columnValue };

            return new CallNode(columnName, callMethod, callArguments, defaultValue);
        }

        /// <summary>
        /// A Not unary re-enters GetNode for its operand with unaryNot true, so the operand picks
        /// its negated id instead of gaining a NotNode. IsNull requires a plain property operand,
        /// since the cast throws otherwise, and builds a call with no arguments.
        /// </summary>
        private IRuleNode CreateUnaryOperator(UnaryOperator op, bool unaryNot)
        {
            switch (op.OperatorType)
            {
                case UnaryOperatorType.Not:
                    return GetNode(op.Operand, true);
                case UnaryOperatorType.IsNull:
                    return new CallNode(GetColunmName(((OperandProperty)op.Operand).PropertyName),
                        unaryNot ? conditionOperationsIds.IsNotNullOrEmpty : conditionOperationsIds.IsNullOrEmpty, null, defaultValue);
                default:
                    throw new TorsatraException("Unsupported unary operator type: " + op.OperatorType.ToString());
            }

        }

        private CallNode CreateBetweenOperator(BetweenOperator op, bool unaryNot)
        {
            // Both bounds are converted against the tested column, begin first and then end.
            var columnName = GetColunmName(op.TestExpression.LegacyToString());
            var callArguments = new System.Collections.Generic.List<ICallArgument>() {
                editor.GetRuleColumnValue(columnName, op.BeginExpression.LegacyToString()),
                editor.GetRuleColumnValue(columnName, op.EndExpression.LegacyToString()), };

            string callMethod = unaryNot ? conditionOperationsIds.IsNotBetween : conditionOperationsIds.IsBetween;

            return new CallNode(columnName, callMethod, callArguments, defaultValue);
        }

        private CallNode CreateInOperator(InOperator op, bool unaryNot)
        {
            var columnName = GetColunmName(op.LeftOperand.LegacyToString());
            // Each listed value becomes one argument, kept in order; negation switches the call
            // from any-of to none-of.
            var callArguments = new System.Collections.Generic.List<ICallArgument>();

            foreach (var operand in op.Operands)
            {
                callArguments.Add(editor.GetRuleColumnValue(columnName, operand.LegacyToString()));
            }

            string callMethod = unaryNot ? conditionOperationsIds.IsNoneOf : conditionOperationsIds.IsAnyOf;

            return new CallNode(columnName, callMethod, callArguments, defaultValue);
        }

        /// <summary>
        /// The first operand must be a property and names the column; every later operand becomes
        /// an argument converted against that column. For example, Contains([Name], 'abc') gives
        /// column Name, the like id and one argument.
        /// </summary>
        private CallNode CreateFunctionOperator(FunctionOperator op, bool unaryNot)
        {
            var leftOperand = (OperandProperty)op.Operands[0];
            var columnName = GetColunmName(leftOperand.PropertyName);
            var callMethod = GetCallMethod(op.OperatorType, unaryNot);
            var callArguments = System.Linq.Enumerable.ToList(
                System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Skip(op.Operands, 1),
                    operand => editor.GetRuleColumnValue(columnName, operand.LegacyToString())));

            return new CallNode(columnName, callMethod, callArguments, defaultValue);
        }

        /// <summary>
        /// Matches on the exact runtime type, so a subclass of a handled operator does not fall
        /// into its base class branch. Groups become And or Or chains and are wrapped in a NotNode
        /// when unaryNot is set. The Unary, Between, In and Function branches receive the flag and
        /// choose negated ids themselves. Any other type throws RuleSyntaxErrorException.
        /// </summary>
        private IRuleNode GetNode(CriteriaOperator op, bool unaryNot)
        {
            var type = op.GetType();
            if (type == typeof(GroupOperator))
            {
                var group = (GroupOperator)op;
                IRuleNode node;
                if (group.OperatorType == GroupOperatorType.And)
                    node = CreateAndGroupNode(group, 0);
                else
                    node = CreateOrGroupNode(group, 0);

                if (unaryNot)
                    return new NotNode(node);
                return node;
            }

            if (type == typeof(NotOperator))
            {
                return CreateNotGroupNode((NotOperator)op);
            }

            if (type == typeof(BinaryOperator))
            {
                return CreateBinaryOperator((BinaryOperator)op);
            }

            if (type == typeof(UnaryOperator))
            {
                return CreateUnaryOperator((UnaryOperator)op, unaryNot);
            }

            if (type == typeof(BetweenOperator))
            {
                return CreateBetweenOperator((BetweenOperator)op, unaryNot);
            }

            if (type == typeof(InOperator))
            {
                return CreateInOperator((InOperator)op, unaryNot);
            }

            if (type == typeof(FunctionOperator))
            {
                return CreateFunctionOperator((FunctionOperator)op, unaryNot);
            }

            throw new RuleSyntaxErrorException("Unsupported criteriaOperator type '" + type + "'");
        }

        public string Parse(CriteriaOperator op)
        {
            // When the editor reports no criteria, the result is an empty string and op is never
            // read.
            if (editor.IsEmpty)
            {
                return string.Empty;
            }

            var rootNode = GetNode(op, false);
            var sb = new StringBuilder();
            // The node tree writes its rule text into sb recursively.
            rootNode.Accept(sb);

            return sb.ToString();
        }

        /// <summary>
        /// Parses whatever criteria the editor currently holds.
        /// </summary>
        public string Parse()
        {
            return Parse(editor.FilterCriteria);
        }
    }
}
