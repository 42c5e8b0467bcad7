/*
 * Sets up the reports module once at startup through a lazily created singleton. CompleteInit
 * starts the call manager, gives ConfigurationManager its report and feature initializers,
 * registers object factories and property descriptors, hooks the login and logout callbacks, sets
 * the dictionary accessor and then registers controllers, advancing the splash screen on the way.
 * After a login, session data is loaded for that server; after a logout, that server's
 * dictionaries, cached session data, configuration and features are reset.
 */
using System;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.ReportsBase.Temporary;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;

namespace Com.Torsatra.ServiceManager.Reports.Registrators
{
    public class MainRegistrator
    {
        private static MainRegistrator instance;
        private static readonly object mutex = new object();

        public static MainRegistrator Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        // The second check inside the lock stops two threads that both passed the
                        // first check from each creating an instance.
                        if (instance == null)
                        {
                            instance = new MainRegistrator();
                        }
                    }
                }
                return instance;
            }
        }

        public void CompleteInit()
        {
            PerformanceTracer.Instance.Trace(GetType().Name, "CompleteInit", "Enter");

            CallManager.Instance.Init();
            ConfigurationManager.Reports = ReportsInitializer.Instance;
            ConfigurationManager.SetFeaturesInitializer(FeatureInitializer.Instance);
            
            BizObjectFactoryInitializer.RegisterAll();
            ReportPropertyDescriptorsRegister.Register();
            ReportObjectPropertiesDescriptorRegister.Register();
            ConnectionServiceObjectFactoryInitializer.RegisterAll();
            DictionaryServiceObjectFactoryInitializer.RegisterAll();
            
            PerformanceTracer.Instance.Trace(GetType().Name, "CompleteInit", "BLObjects Inited");

            // These are assignments, not subscriptions, so they replace any handlers set before.
            LoginLogoutManager.Instance.OnAfterLogin = OnAfterLogin;
            LoginLogoutManager.Instance.OnAfterLogout = OnAfterLogout;

            BaseDictionarySelector.SetDictionaryAccessor(AllDictionaries.Instance);
            Splash.DoStep(14);

            ControllersRegistrator.RegisterAll();
            Splash.DoStep(1);

            PerformanceTracer.Instance.Trace(GetType().Name, "CompleteInit", "Register - done");
        }

        /// <summary>
        /// The exception is always rethrown; it is only logged here when it comes while the server
        /// is logging out.
        /// </summary>
        private static async Task OnAfterLogin(ServerConnect server)
        {
            try
            {
                await ReportsInitManager.LoadSessionData(server);
            }
            catch (Exception e)
            {
                if (server.InLogoutProcess)
                {
                    MessageHelper.LogError("Hidden exception", e);
                }

                throw;
            }
        }

        /// <summary>
        /// Only state held for the given server is cleared, so other connections keep their data.
        /// </summary>
        private static void OnAfterLogout(ServerConnect server)
        {
            DictionaryLoader.Instance.ClearAllDictionaries(server);
            SessionDataCache.Instance.Remove(server);
            ConfigurationManager.Instance.Reset(server);
            FeatureManager.Instance.Reset(server);
        }
    }
}
