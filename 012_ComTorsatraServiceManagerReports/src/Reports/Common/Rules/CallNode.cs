/*
 * Represents a rule that calls a method on a named object with string or formula arguments and a
 * fallback result, and writes that rule as text. Accept produces obj.method(args) followed by
 * "default true" or "default false". String arguments go through Tokenizer and formula arguments
 * through FormulaNodeFormatter.
 */
using System.Collections.Generic;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    /// <summary>
    /// A node that invokes a method on an object, with a default value.
    /// </summary>
    internal class CallNode : IRuleNode
    {
        #region constructor

        public CallNode(string obj, string method, List<ICallArgument> arguments, bool defaultValue)
        {
            this.obj = obj;
            this.method = method;
            this.arguments = arguments;
            this.defaultValue = defaultValue;
        }

        #endregion

        #region public methods

        public string getObject()
        {
            return obj;
        }

        public string getMethod()
        {
            return method;
        }

        public List<ICallArgument> getArguments()
        {
            return arguments;
        }

        #endregion

        #region IRuleNode members

        /** {@inheritDoc} */
        public void Accept(StringBuilder output)
        {
            output.Append(obj).Append('.').Append(method).Append('(');
            // A null or empty argument list yields empty parentheses, e.g. a.b() default false.
            if (arguments != null && arguments.Count != 0)
            {
                for (int i = 0, size = arguments.Count; i < size; i++)
                {
                    // Commas go only between arguments, with no spaces.
                    if (i != 0)
                    {
                        output.Append(',');
                    }

                    ICallArgument arg = arguments[i];
                    // An argument that is neither a string nor a formula writes nothing, leaving
                    // its separating comma in place.
                    if (arg.IsString())
                    {
                        // String arguments are written inside double quotes by
                        // Tokenizer.encodeString.
                        Tokenizer.encodeString(output, arg.GetString(), '\"');
                    }
                    else if (arg.IsFormula())
                    {
                        // A formula argument is printed in place by visiting it with a formatter
                        // bound to the same output.
                        IFormulaNode node = arg.GetFormula();
                        FormulaNodeFormatter nodePrinter = new FormulaNodeFormatter(output);
                        node.Accept(nodePrinter);
                    }
                }
            }

            // The fallback is written as lowercase true or false, which bool.ToString would render
            // as True or False.
            output.Append(") default ").Append(defaultValue ? "true" : "false");
        }

        #endregion

        #region private fields

        private readonly string obj;
        private readonly string method;
        private readonly List<ICallArgument> arguments;
        private readonly bool defaultValue;

        #endregion
    }
}
