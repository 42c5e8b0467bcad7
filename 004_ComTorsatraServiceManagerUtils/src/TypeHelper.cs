/*
 * Reflection helpers that classify types, unwrap or build Nullable<T>, convert values to a target
 * type and read dotted property paths. GetUnderlyingType unwraps nullables for the numeric checks,
 * so int? classifies like int. IsAssignableFromGeneric matches open generic definitions by walking
 * a type's interfaces and base chain.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class TypeHelper
    {
        public static bool IsTypeOfAndSubclassOf<T>(Type type)
        {
            return IsTypeOfAndSubclassOf(typeof(T), type);
        }

        public static bool IsTypeOfAndSubclassOf(Type richType, Type type)
        {
            // Identity or strict inheritance; IsSubclassOf ignores implemented interfaces, so an
            // interface richType matches only itself.
            return type == richType || type.IsSubclassOf(richType);
        }

        public static bool IsPrimitiveOrNullable(Type type)
        {
            // IsPrimitive excludes decimal and string, while any Nullable<T>, such as int? or a
            // nullable struct, also counts.
            return type.IsPrimitive || Nullable.GetUnderlyingType(type) != null;
        }

        public static bool IsInteger(Type type)
        {
            type = GetUnderlyingType(type);
            // Only int and long count after unwrapping, so int? is true while short or byte is
            // false.
            return type == typeof(int) || type == typeof(long);
        }

        public static bool IsReal(Type type)
        {
            type = GetUnderlyingType(type);
            // Like IsInteger, nullable double and float are unwrapped.
            return type == typeof(double) || type == typeof(float);
        }

        public static bool IsNumeric(Type type)
        {
            // decimal is compared without unwrapping, so decimal? returns false here while int?
            // and double? return true.
            return IsInteger(type) || IsReal(type) || type == typeof(decimal);
        }

        public static bool IsNullableProperty(Type propertyType)
        {
            return propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        public static Type GetUnderlyingType(this Type propertyType)
        {
            return IsNullableProperty(propertyType) ? Nullable.GetUnderlyingType(propertyType) : propertyType;
        }

        public static object GetPropertyValue(this Type type, string propertyName, object value)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            // Resolves a dotted path one segment at a time: for "A.B" it reads A from value, then
            // recurses with the result's runtime type and "B"; a missing property or a null along
            // the way yields null.
            var dotIndex = propertyName.IndexOf('.');
            var currentPropertyName = dotIndex >= 0 ? propertyName.Substring(0, dotIndex) : propertyName;
            var propertyInfo = type.GetProperty(currentPropertyName);
            if (propertyInfo == null)
                return null;
            value = propertyInfo.GetValue(value);
            if (value == null)
                return null;
            if (dotIndex < 0)
                return value;
            return GetPropertyValue(value.GetType(), propertyName.Substring(dotIndex + 1), value);
        }

        public static object ChangeType(object value, Type propertyType)
        {
            if (value == null)
                return null;
            // Convert.ChangeType cannot target Nullable<T>, so a nullable target converts to T
            // instead: "5" to int? gives a boxed 5.
            var propertyTypeUnderlying = Nullable.GetUnderlyingType(propertyType);
            return propertyTypeUnderlying == null
                ? Convert.ChangeType(value, propertyType)
                : Convert.ChangeType(value, propertyTypeUnderlying);
        }

        public static Type MakeGenericNullableType(Type type)
        {
            return typeof(Nullable<>).MakeGenericType(new[] { type });
        }

        /// <summary>
        /// genericType should be an open definition such as typeof(IList&lt;&gt;); List&lt;int&gt;
        /// matches through its interfaces, otherwise base types are checked until none remain.
        /// </summary>
        public static bool IsAssignableFromGeneric(this Type genericType, Type givenType)
        {
            // test if it is generic, then compare generic type definitions
            if (givenType.GetInterfaces().Any(type => type.IsGenericType && type.GetGenericTypeDefinition() == genericType))
            {
                return true;
            }

            // test if it is same generic type
            if (givenType.IsGenericType && givenType.GetGenericTypeDefinition() == genericType)
            {
                return true;
            }

            // find the next ancestor
            var baseType = givenType.BaseType;
            if (baseType == null)
            {
                return false;
            }
            return IsAssignableFromGeneric(genericType, baseType);
        }
    }
}
