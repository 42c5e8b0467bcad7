/*
 * Keeps a registry that maps explorer names to controller types and builds those controllers on
 * request. Each controller is created by reflection, added to FormManager and loaded with its GUID
 * list. Registration must come before NewControllers or NewDefaultController, since both index the
 * registry directly. The singleton is created lazily under double-checked locking; the registry
 * itself is not locked.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// ControllersManager class
    /// </summary>
    public class ControllersManager
    {
        private static ControllersManager instance = null;
        private string defaultExplorer = null;

        private readonly IDictionary<string, Type> controllerList =
            new Dictionary<string, Type>();

        private static readonly object mutex = new object();
        /// <summary>
        /// Instance
        /// </summary>
        public static ControllersManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new ControllersManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// RegisterController
        /// </summary>
        public void RegisterController(string explorer, Type controller, bool isDefault)
        {
            // When several registrations are marked default, the last one wins; with none,
            // defaultExplorer stays null.
            if (isDefault)
                defaultExplorer = explorer;
            RegisterController(explorer, controller);
        }

        /// <summary>
        /// RegisterController
        /// </summary>
        public void RegisterController(string explorer, Type controller)
        {
            // Dictionary.Add throws ArgumentException on a duplicate explorer name and
            // ArgumentNullException on a null one.
            controllerList.Add(explorer, controller);
        }


        /// <summary>
        /// NewDefaultController
        /// </summary>
        public void NewDefaultController()
        {
            // The default explorer is loaded with a null GUID list. If no default was registered,
            // the null key makes this initializer throw ArgumentNullException.
            var explorerList = new Dictionary<string, BLGUIDList> { { defaultExplorer, null } };
            NewControllers(explorerList);
        }

        /// <summary>
        /// NewControllers
        /// </summary>
        public void NewControllers(IReadOnlyDictionary<string, BLGUIDList> explorers)
        {
            foreach (var v in explorers)
            {
                // An unregistered key throws KeyNotFoundException. CreateInstance with no
                // arguments calls the type's parameterless constructor, public or not. A type that
                // is not a BLControllerBase yields null and is skipped.
                BLControllerBase controller = controllerList[v.Key].InvokeMember(null,
                    BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public |
                    BindingFlags.NonPublic | BindingFlags.CreateInstance, null,
                    null, new object[0]) as BLControllerBase;
                // The splash advances one step per explorer, whether or not a controller was
                // produced.
                Splash.DoStep(1);
                if (controller != null)
                {
                    FormManager.Instance.AddController(controller);
                    // The controller is added to FormManager before Load runs.
                    controller.Load(v.Value);
                }
            }
        }
    }
}
