/*
 * Coordinates the application's startup and shared services through a single lazily created
 * instance. The startup path begins on the GlobalLogin instance, whose password is also the key
 * used to decode stored server passwords and URLs when the server list is loaded and to encode
 * them when it is saved. StartPreloadTasks runs computer-config loading in the background, and
 * CompleteInit then loads the server list and wires the auto-updater, session updater and system
 * clock. Clock ticks raise PeriodicProcess, and an updater restart request raises DoRestart. The
 * static Invoke helpers run delegates synchronously on the WPF dispatcher thread.
 */
using Com.Torsatra.ServiceManager.AutoUpdater;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Time;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using Action = System.Action;
using Application = System.Windows.Application;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
   public class MainManager
    {
        /// <summary>
        /// Raised on the UI thread through Invoke when AutoUpdateManager signals NeedRestart; with
        /// no subscriber the request is ignored.
        /// </summary>
        public event Action DoRestart;
        /// <summary>
        /// Raised on every SystemClock tick once CompleteInit has run, serialized by the lock in
        /// Tick.
        /// </summary>
        public event Action PeriodicProcess;
        /// <summary>
        /// Its Password is the encode/decode key for stored server passwords and URLs, so
        /// ChangePassword re-saves the list to store them under the new key.
        /// </summary>
        private readonly GlobalLogin globalLogin = new GlobalLogin();

        /// <summary>
        /// Private so that Instance is the only way to obtain the object.
        /// </summary>
        private MainManager()
        {
        }

        private static readonly object mutex = new object();
        /// <summary>
        /// volatile so that the unlocked first check in Instance sees a fully constructed object
        /// published by another thread.
        /// </summary>
        private static volatile MainManager instance;

        public static MainManager Instance
        {
            get
            {
                // Double-checked locking: the common path skips the lock, and the second check
                // stops two racing threads from both constructing an instance.
                if (instance == null)
                    lock (mutex)
                        if (instance == null)
                            instance = new MainManager();

                return instance;
            }
        }

        public void ResetServerConfig(ServerConnect server)
        {
            ConfigurationManager.Instance.Reset(server);
            SaveServerList();
        }

        public void CheckUpdate()
        {
            AutoUpdater.AutoUpdateManager.Instance.Check();
        }

        /// <summary>
        /// Shows a modal login dialog prefilled from the server; the stored password is prefilled
        /// only when SavePassword is set. On OK it copies the login name and save flag back, stores
        /// the password only if saving was chosen (otherwise server.Password is left as it was),
        /// persists the list and returns the typed password. On cancel it returns null and changes
        /// nothing.
        /// </summary>
        public string GetPassword(ServerConnect server)
        {
            var loginForm = new LoginForm
            {
                ServerName = server.ServerName,
                LoginName = server.LoginName,
                Password = server.SavePassword ? server.Password : string.Empty,
                SavePassword = server.SavePassword
            };
            if (loginForm.ShowDialog() == DialogResult.OK)
            {
                server.LoginName = loginForm.LoginName;
                server.SavePassword = loginForm.SavePassword;
                if (loginForm.SavePassword)
                    server.Password = loginForm.Password;

                SaveServerList();

                return loginForm.Password;
            }

            return null;
        }

        /// <summary>
        /// Builds ServerManager's list either from saved preferences or, when none are saved, from
        /// the default server configuration, and persists the result.
        /// </summary>
        private void LoadServerList()
        {
            try
            {
                IDictionary<string, ServerInfo> serverList = PreferenceManager.Instance.LoadServerList();
                PerformanceTracer.Instance.Trace(GetType().Name, "LoadServerList", "Prefs load - done");
                if (!serverList.IsEmpty())
                {
                    // Sorting by key adds servers in key order, and the keys written by
                    // SaveServerList are "name Login:login", so servers come out ordered by name,
                    // then login.
                    var serverByName = new SortedDictionary<string, ServerInfo>(serverList);

                    foreach (ServerInfo server in serverByName.Values)
                    {
                        var serverConnect = new ServerConnect();
                        PerformanceTracer.Instance.Trace(GetType().Name, "LoadServerList", "new ServerConnect - done");
                        // Lets a connection ask the user for a password through GetPassword's
                        // dialog.
                        serverConnect.GetPassword += GetPassword;
                        // Decoding is done on a clone, so the ServerInfo loaded from preferences
                        // keeps its encoded values.
                        ServerInfo si = server.Clone();
                        if (si.Password != null)
                            si.Password = server.Password.Decode(globalLogin.Password);
                        si.Url = si.Url.Decode(globalLogin.Password); ;
                        serverConnect.ServerInfo = si;
                        ServerManager.Instance.Add(serverConnect);
                    }

                    // Writes the list back straight after loading, in the format SaveServerList
                    // produces.
                    SaveServerList();
                }
                else
                {
                    // Fallback used only when no servers are saved; if the defaults are empty too,
                    // nothing is added or saved.
                    var servers = new List<DefServer>(DefServersConfig.Instance.Items);
                    if (servers.Count > 0)
                    {
                        foreach (DefServer server in servers)
                        {
                            var serverConnect = new ServerConnect();
                            serverConnect.GetPassword += GetPassword;
                            serverConnect.ServerName = server.ServerName;
                            serverConnect.Url = server.Url;
                            serverConnect.LoginName = server.LoginName;
                            serverConnect.Password = server.Password;
                            // Default servers start with AutoLogin off and SavePassword on,
                            // keeping their configured password.
                            serverConnect.AutoLogin = false;
                            serverConnect.SavePassword = true;
                            ServerManager.Instance.Add(serverConnect);
                        }

                        PerformanceTracer.Instance.Trace(GetType().Name, "LoadServerList", "DefaultServers - done");
                        SaveServerList();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a decode failure, surfaces as a TorsatraException
                // carrying the original error.
                throw new TorsatraException("Can't load server list. Probably invalid local password.", ex);
            }
        }

        /// <summary>
        /// Each ServerInfo is cloned before encoding so the in-memory connections keep plain
        /// values. Entries are keyed "name Login:login", e.g. "Main Login:admin"; two connections
        /// with the same name and login make Dictionary.Add throw, which is reported as a save
        /// error.
        /// </summary>
        public void SaveServerList()
        {

            try
            {
                IDictionary<string, ServerInfo> serverList = new Dictionary<string, ServerInfo>();
                foreach (ServerConnect serverConnect in ServerManager.Instance.Servers)
                {
                    ServerInfo si = serverConnect.ServerInfo.Clone();
                    if (si.Password != null)
                        si.Password = si.Password.Encode(globalLogin.Password);
                    si.Url = si.Url.Encode(globalLogin.Password);
                    serverList.Add(serverConnect.ServerName + " Login:" + serverConnect.LoginName, si);
                }
                PreferenceManager.Instance.SaveServerList(serverList);
            }
            catch (Exception ex)
            {
                throw new TorsatraException("Error while saving server list.", ex);
            }
        }

        public bool Login()
        {
            return globalLogin.Login();
        }

        /// <summary>
        /// Starts the computer-config initialization on the thread pool and returns the started
        /// tasks, so the caller can wait for them.
        /// </summary>
        public List<Task> StartPreloadTasks()
        {
            var preloadTasks = new List<Task>();
            PerformanceTracer.Instance.Trace(GetType().Name, "StartPreloadTasks", "Enter");

            Task getConfigurationTask = new Task(ComputerConfigGetterTask);
            getConfigurationTask.Start();
            preloadTasks.Add(getConfigurationTask);
            PerformanceTracer.Instance.Trace(GetType().Name, "StartPreloadTasks", "getConfigurationTask - started");

            return preloadTasks;
        }

        private void ComputerConfigGetterTask()
        {
            PerformanceTracer.Instance.Trace(GetType().Name, "ComputerConfigGetterTask", "Enter");
            ComputerConfigGetter.Instance.Init();
            PerformanceTracer.Instance.Trace(GetType().Name, "ComputerConfigGetterTask", "Exit");
        }

        /// <summary>
        /// Startup order: server list (splash step 1), property extractor factory, server logic
        /// errors, updater, session updater, then clock. The NeedRestart handler is attached before
        /// CheckStatus so a restart signalled during the check still reaches DoRestart. A second
        /// call would attach every handler again.
        /// </summary>
        public void CompleteInit()
        {
            PerformanceTracer.Instance.Trace(GetType().Name, "CompleteInit", "Enter");
            LoadServerList();
            Splash.DoStep(1);
            PerformanceTracer.Instance.Trace(GetType().Name, "CompleteInit", "LoadServerList - done");

            UIComponents.BaseUIC.ReflectionManager.SetObjectsPropertiesExtractorFactory(new ObjectsPropertiesExtractorFactory());
            PerformanceTracer.Instance.Trace(GetType().Name, "CompleteInit", "SetObjectsPropertiesExtractorFactory - done");
            TransportLayer.ServerLogicErrors.Init();
            PerformanceTracer.Instance.Trace(GetType().Name, "CompleteInit", "ServerLogicErrors.Init() - done");

            AutoUpdateManager.Instance.NeedRestart += On_NeedRestart;
            AutoUpdateManager.Instance.CheckStatus();
            PerformanceTracer.Instance.Trace(GetType().Name, "CompleteInit", "AutoUpdater - done");

            ServerSessionUpdater.Instance.Start();
            ServerSessionUpdater.Instance.OnLogout += Temporary.LoginLogoutManager.Instance.Logout;
            PerformanceTracer.Instance.Trace(GetType().Name, "CompleteInit", "SessionUpdater - done");

            // Each clock tick calls Tick, which raises PeriodicProcess; the handler is attached
            // before the clock starts.
            SystemClock.Instance.TickChanged += now => Tick();
            SystemClock.Instance.Start();
        }

        private void On_NeedRestart(object sender, EventArgs e)
        {
            if (DoRestart != null)
                Invoke(DoRestart);
        }

        public void ChangePassword()
        {
            globalLogin.ChangePassword();
            SaveServerList();
        }

        /// <summary>
        /// Requires a running WPF Application; Application.Current is read on every call.
        /// </summary>
        private static Dispatcher Dispatcher => Application.Current.Dispatcher;

        /// <summary>
        /// Runs the handler synchronously on the UI thread; an exception is logged there and then
        /// rethrown instead of being swallowed.
        /// </summary>
        public static void Invoke(Action handler)
        {
            Dispatcher.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    handler();
                }
                catch (Exception ex)
                {
                    MessageHelper.LogGUIError(ex);
                    throw;
                }
            }));
        }

        public static void Invoke<T>(Action<T> handler, T arg)
        {
            Dispatcher.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    handler(arg);
                }
                catch (Exception ex)
                {
                    MessageHelper.LogGUIError(ex);
                    throw;
                }
            }));
        }

        /// <summary>
        /// Unlike Invoke, these overloads add no error logging around the handler.
        /// </summary>
        public static void InvokeLoginLogoutHandler(Action<ServerConnect> handler, ServerConnect server)
        {
            Dispatcher.Invoke(handler, server);
        }

        public static void InvokeLoginLogoutHandler<T, V>(Action<ServerConnect, T, V> handler, ServerConnect server, T param1, V param2)
        {
            Dispatcher.Invoke(handler, server, param1, param2);
        }

        /// <summary>
        /// lock(this) keeps PeriodicProcess handlers from running concurrently when ticks overlap;
        /// a handler exception goes to ProcessGUIError instead of escaping to the clock.
        /// </summary>
        public void Tick()
        {
            try
            {
                lock (this)
                {
                    PeriodicProcess?.Invoke();
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        /// <summary>
        /// Writes "Class:Method - message" at trace level to the main log.
        /// </summary>
        public static void LogTrace(string className, string method, string message)
        {
            Logging.Logger.Instance.GetLog(AppConstants.LogName_Main).trace(className + ":" + method + " - " + message);
        }
    }
}
