/*
 * Keeps one shared instance of each action type and hands it out on request. The manager itself is
 * a lazily created singleton. GetAction looks the type up in its dictionary; on a miss it builds
 * an instance by reflection through the type's parameterless constructor, public or not, and
 * caches it. The typed properties are shortcuts that cast the cached instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// The class creates and caches single instances of actions and returns them as ready-to-call objects.
    /// This class is a singleton; use .Instance property to get the class instance.
    /// </summary>
    public class ActionManager
    {
        private static ActionManager instance;
        private readonly IDictionary<Type, IAction> actions = new Dictionary<Type, IAction>();
        private static readonly object mutex = new object();
        
        private ActionManager()
        { }

        public static ActionManager Instance
        {
            get 
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from creating two
                // managers.
                if (instance == null) 
                {
                    lock (mutex) 
                    {
                        if (instance == null)
                            instance = new ActionManager();
                    }

                }
                return instance;
            }
        }

        public IAction GetAction(Type type)
        {
            if (actions.ContainsKey(type))
                return actions[type];
            // Invokes the declared parameterless constructor; a type without one makes
            // InvokeMember throw, and a type that is not an IAction fails the cast below before
            // anything is cached.
            object obj = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.CreateInstance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, null, new Object[] { });
            actions.Add(type, (IAction)obj);
            return (IAction)obj;
        }

        private T GetAction<T>()
        {
            return (T)GetAction(typeof(T));
        }

        public SaveAction SaveAction
        {
            get
            {
                return GetAction<SaveAction>();
            }
        }

        public OpenObjectAction OpenObjectAction
        {
            get
            {
                return GetAction<OpenObjectAction>();
            }
        }

        public OpenExplorerAction OpenExplorerAction
        {
            get
            {
                return GetAction<OpenExplorerAction>();
            }
        }
    }
}
