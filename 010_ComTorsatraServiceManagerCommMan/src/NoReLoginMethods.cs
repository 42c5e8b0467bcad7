/*
 * Read-only list of method IDs, built once in the static constructor, holding only DELETE_FILTER.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    static class NoReLoginMethods
    {
        static NoReLoginMethods()
        {
            Methods = new[] { MethodIdCM.DELETE_FILTER };
        }

        public static IReadOnlyList<MethodId> Methods { get; }
    }
}
