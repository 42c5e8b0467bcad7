/*
 * Reports whether a type is summable, meaning it is or implements ISummableValue,
 * ISummableValuesContainer or ISummableValueObject.
 */
namespace Com.Torsatra.ServiceManager.BizLogic
{
    public static class TypeExtensions
    {
        public static bool IsSummable(this System.Type type)
        {
            return typeof(ISummableValue).IsAssignableFrom(type) ||
                   typeof(ISummableValuesContainer).IsAssignableFrom(type) ||
                   typeof(ISummableValueObject).IsAssignableFrom(type);
        }
    }
}
