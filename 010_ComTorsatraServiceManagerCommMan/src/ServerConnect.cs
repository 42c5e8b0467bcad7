/*
 * Holds one server's connection settings and login session, and drives login, logout and relogin.
 * Login starts an asynchronous LoginServiceMethodCall and returns at once; its completion handlers
 * set Admin, clear InLoginProcess and raise LoginPassed or LoginFailed. A non-null Admin is what
 * IsAuthorized, SessionGUID and ServerManager.GetAllActiveServers read as a live session.
 * ResetConnection is the common path back to the logged-out state, and ReLogin blocks its caller
 * until InLoginProcess drops.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.ServiceMethods;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public class ServerConnect : IServer
    {
        #region public properties

        public string ServerName { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }
        public bool SavePassword { get; set; }
        public bool AutoLogin { get; set; }
        public string Url { get; set; }

        public string SessionGUID => Admin == null ? string.Empty : Admin.SessionId;

        public BLAdminLogin Admin { get; private set; }

        public bool ConfigsLoaded { get; set; }

        public bool InLoginProcess { get; private set; }

        public bool InLogoutProcess { get; private set; }

        public bool IsAuthorized => Admin != null;

        /// <summary>
        /// Asked for a password when none is to be reused; a null or blank answer cancels the
        /// login.
        /// </summary>
        public Func<ServerConnect, string> GetPassword;

        public System.Guid GUID { get; private set; }
        #endregion

        public ServerConnect()
        {
            PerformanceTracer.Instance.Trace("ServerConnect", "ctor", "Enter");
            GUID = System.Guid.NewGuid();
            Url = "https://server.url";
            ServerName = "Server name";
            PerformanceTracer.Instance.Trace("ServerConnect", "ctor", "Exit");
        }


        public bool HasSessionTouchError { get; set; }

        public string ServerRevision { get; set; }

        public string ServerBranch { get; set; }

        public string ServerVendor { get; set; }
        #region LoginManager events code

        public event Action<ServerConnect> LoginStarted;

        private void RaiseLoginStartedEvent()
        {
            InLoginProcess = true;
            LoginStarted?.Invoke(this);
        }

        public event Func<ServerConnect, Task> LoginPassed;


        public event System.Action<ServerConnect, Exception> LoginFailed;

        #endregion

        public bool Login()
        {
            PerformanceTracer.Instance.Trace("ServerConnect", "Login", "Start");

            try
            {
                // The callback is asked when there is no password or it is not saved; otherwise,
                // or with no callback, the current Password is used.
                if ((Password == null || !SavePassword) && GetPassword != null)
                {
                    Password = GetPassword(this);
                    if (string.IsNullOrWhiteSpace(Password))
                    {
                        // Returns before LoginStarted, so no flag is set and no call is made.
                        return false;
                    }
                }

                RaiseLoginStartedEvent();

                var methodCall = new LoginServiceMethodCall(this, LoginName, Password, ComputerConfigGetter.Instance.Config);
                methodCall.CallCompleted += OnLoginCompleted;
                methodCall.CallFailed += OnFaultLoginCall;
                // Completion is reported only through the two handlers; returning true means the
                // call started, not that login succeeded.
                methodCall.StartAsync();
            }
            catch (Exception exception)
            {
                // Setup failures clear the in-progress flag, Admin and, unless saved, the password
                // before the wrapped exception is rethrown.
                ResetConnection(true);
                throw new TorsatraException("Error in login process", exception);
            }

            PerformanceTracer.Instance.Trace("ServerConnect", "Login", "End");
            return true;
        }

        public void Logout()
        {
            try
            {
                // SessionClosed is raised before the server is told, even when no one is logged
                // in.
                CloseSession();

                // InLogoutProcess keeps a second Logout from sending the call again while one is
                // running.
                if (Admin != null && !InLogoutProcess)
                {
                    InLogoutProcess = true;
                    var methodCall = new LogoutServiceMethodCall(this);
                    methodCall.Call();
                }
            }
            catch (StreamJsonRpc.RemoteInvocationException e)
            {
                // A session the server already treats as closed is not logged as an error.
                if (!BaseServiceMethodCall.IsSessionClosed(e))
                {
                    var exception = new ServerException(
                        "Internal server error.",
                        ConnectionServiceMethodIdCM.LOGOUT.Caption, ServerName, e);
                    MessageHelper.LogError("Server error occured during logout method call", exception);
                }
            }
            catch (Exception exception)
            {
                MessageHelper.LogError("Unknown error occured during logout method call. server : " + Url, exception);
            }

            finally
            {
                // Runs whether or not the call succeeded, leaving the connection logged out;
                // ConfigsLoaded is cleared after it.
                ResetConnection(true);
            }
            ConfigsLoaded = false;
        }

        public void ReLogin()
        {
            CloseSession();
            // If a login is already running, only the wait below happens.
            if (!InLoginProcess)
            {
                RaiseLoginStartedEvent();
                // This clears InLoginProcess again and drops Admin but keeps the password for
                // Login to reuse when SavePassword is on; Login sets the flag anew after its
                // password check.
                ResetConnection(resetPassword: false);
                ReloadNotifyManager.Instance.Reset();
                Login();
            }

            // Polls every 100 ms, blocking the calling thread until a login handler clears the
            // flag; if Login returned false the flag is already clear and this returns at once.
            WaitUntilLoginProcessFinished();
        }

        public event Action<ServerConnect> SessionClosed;

        private void WaitUntilLoginProcessFinished()
        {
            while (InLoginProcess)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        private void CloseSession()
        {
            SessionClosed?.Invoke(this);
        }

        private void ResetConnection(bool resetPassword)
        {
            InLoginProcess = false;
            InLogoutProcess = false;
            Admin = null;

            if (!SavePassword && resetPassword)
            {
                Password = null;
            }
        }

        /// <summary>
        /// When the first returned object is not a BLAdminLogin, the connection is reset, so
        /// InLoginProcess is cleared, and the login fails.
        /// </summary>
        private void OnLoginCompleted(BaseMethodCall sender)
        {
            var methodCall = (LoginServiceMethodCall)sender;

            // Success needs at least one returned object with the first being a BLAdminLogin; an
            // empty result fails too.
            if (!(methodCall.ReturnedObjects.Count == 0 ||
                  !(methodCall.ReturnedObjects.First() is BLAdminLogin)))
            {
                Admin = (BLAdminLogin)methodCall.ReturnedObjects.First();
                InLoginProcess = false;
                LoginPassed?.Invoke(this);
                return;
            }

            ResetConnection(true);
            LoginFailed?.Invoke(this, new TorsatraException("The server returned no admin login"));
        }

        private void OnFaultLoginCall(BaseMethodCall sender)
        {
            ResetConnection(true);
            LoginFailed?.Invoke(this, sender.ErrorList.First());
        }

        public void SessionCheck()
        {
            try
            {
                ServerSessionUpdater.Instance.UpdateSession(this);
            }
            catch (Exception)
            {
                // ReLogin runs when UpdateSession throws; failures of the touch call itself are
                // caught inside UpdateSession.
                ReLogin();
            }
        }

        public ServerInfo ServerInfo
        {
            // The password is exported only when SavePassword is on.
            get => new ServerInfo()
            {
                LoginName = LoginName,
                Password = SavePassword ? Password : null,
                ServerName = ServerName,
                Url = Url,
                Id = GUID,
                AutoLogin = AutoLogin
            };

            set
            {
                LoginName = value.LoginName;
                Password = value.Password;
                // SavePassword follows from whether a password was stored, so a null password
                // turns it off.
                SavePassword = Password != null;
                ServerName = value.ServerName;
                if (!value.Id.Equals(System.Guid.Empty))
                {
                    GUID = value.Id;
                }
                Url = value.Url;
                AutoLogin = value.AutoLogin;
            }
        }

        public override string ToString()
        {
            return ServerName;
        }
    }
}
