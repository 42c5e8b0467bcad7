/*
 * An immutable pair of a condition and a formula; the one-argument constructor leaves Condition
 * null.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased
{
    internal class SessionBasedExpressionRow
    {
        public SessionBasedExpressionRow(string formula)
        {
            Formula = formula;
        }

        public SessionBasedExpressionRow(string condition, string formula)
        {
            Condition = condition;
            Formula = formula;
        }

        public string Formula { get; }
        public string Condition { get; }
    }
}
