/*
 * Creates filter objects by reflection through one lazily created shared instance. Both
 * GetNewFilter overloads end in Type.InvokeMember with CreateInstance, so the runtime types of the
 * arguments pick the constructor. Null is returned when the type is an interface or no constructor
 * matches.
 */
using System;
using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class FilterManager
    {
        private static FilterManager _instance;
        private static readonly object _mutex = new object();

        public static FilterManager Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed it from each creating one.
                if (_instance == null)
                {
                    lock (_mutex)
                    {
                        if (_instance == null)
                        {
                            _instance = new FilterManager();
                        }
                    }
                }

                return _instance;
            }
        }

        private FilterManager()
        {
        }

        public BLBaseFilter GetNewFilter(Type typeFilter, IServer server)
        {
            return GetNewFilter(typeFilter, new object[] { server });
        }

        public BLBaseFilter GetNewFilter(Type typeFilter, object[] parameters)
        {
            try
            {
                if (typeFilter.IsInterface)
                {
                    return null;
                }

                return (BLBaseFilter)typeFilter.InvokeMember(
                    null,
                    BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance,
                    null,
                    null,
                    parameters);
            }
            catch (MissingMethodException)
            {
                return null;
            }
        }
    }
}
