/*
 * Lists the four conditions an assertion can check against a value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Annotations
{
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        
        IS_FALSE = 1,
        
        IS_NULL = 2,
        
        IS_NOT_NULL = 3
    }
}
