/*
 * Normalizes condition text by parsing it with RuleParser and letting the node tree write itself
 * back into a string; null or whitespace input is returned unchanged.
 */
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.Parser
{
	internal static class ConditionsUtils
	{
		public static string Format(string conditions)
		{
			if (string.IsNullOrWhiteSpace(conditions))
			{
				return conditions;
			}
			IRuleNode node = RuleParser.parse(conditions);
			StringBuilder builder = new StringBuilder();
			node.Accept(builder);
			return builder.ToString();
		}
	}
}
