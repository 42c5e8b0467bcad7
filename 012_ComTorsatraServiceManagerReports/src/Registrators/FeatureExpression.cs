/*
 * Lists two feature-expression forms; the default value, 0, is FirstAndSomeOrSeparated.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators
{
    public enum FeatureExpression
    {
        FirstAndSomeOrSeparated,
        NotFirstAndSomeOrSeparated
    }
}
