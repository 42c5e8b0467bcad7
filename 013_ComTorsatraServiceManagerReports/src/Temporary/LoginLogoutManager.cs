/*
 * Coordinates server login and logout and publishes their stages as events. Login subscribes to
 * the server's own login events and calls server.Login; a pass loads configuration and awaits
 * OnAfterLogin, then raises OnLogin, while a failure or a configuration error raises LoginFailed
 * and ends in OnLogout. The handlers unsubscribe themselves, so each attempt is only observed when
 * it starts through Login. Logout aborts calls and clears update info, then raises BeforeLogout,
 * logs out, raises OnLogout, and runs OnAfterLogout even if logout throws. Instance is created
 * lazily and shared, though the public constructor allows more instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.AutoUpdater;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.ReportsBase.Temporary
{
	public class LoginLogoutManager
	{
		public event Action<ServerConnect> LoginStarted;

		public event Action<ServerConnect, Exception, string> LoginFailed;

		public event Action<ServerConnect> OnLogin;

		public event Action<ServerConnect> BeforeLogout;

		public event Action<ServerConnect> OnLogout;

		/// <summary>
		/// Plain delegate fields rather than events, so assigning one replaces any earlier handler;
		/// OnAfterLogin is awaited before OnLogin is raised.
		/// </summary>
		public Func<ServerConnect, Task> OnAfterLogin;

		public Action<ServerConnect> OnAfterLogout;

		/// <summary>
		/// Volatile together with the double-checked lock below, so concurrent first reads create
		/// only one instance.
		/// </summary>
		private static volatile LoginLogoutManager instance;

		private static readonly object mutex = new();

		public LoginLogoutManager()
		{
		}

		public static LoginLogoutManager Instance
		{
			get
			{
				if (instance == null)
				{
					lock (mutex)
					{
						if (instance == null)
						{
							instance = new LoginLogoutManager();
						}
					}
				}
				return instance;
			}
		}

		public void LoginToServers()
		{
			Trace("Enter");

			List<ServerConnect> loadedServers = [];

			// Servers without AutoLogin are skipped; a login that throws is reported and the loop
			// goes on to the next server.
			foreach (ServerConnect server in ServerManager.Instance.Servers)
			{
				if (!server.AutoLogin)
				{
					continue;
				}

				loadedServers.Add(server);

				try
				{
					Trace("LoginAction starting for " + server.ServerName);

					Login(server);

					Trace("LoginAction done for " + server.ServerName);
				}
				catch (Exception ex)
				{
					MessageHelper.ProcessGUIError(ex);
				}
			}

			// One update check covers every auto-login server, including those whose login threw.
			if (loadedServers.Any())
			{
				AutoUpdateManager.Instance.Check(loadedServers);
			}
			Trace("End");
		}

		public void Login(ServerConnect server)
		{
			// Null, already authorized, or mid-login servers are ignored, so repeated calls do not
			// stack handlers.
			if (server == null
				|| server.IsAuthorized
				|| server.InLoginProcess)
			{
				return;
			}

			server.LoginStarted += OnLoginStarted;
			server.LoginPassed += OnLoginPassed;
			server.LoginFailed += OnLoginFailed;
			// When server.Login returns false the three handlers are removed at once, so a later
			// call does not leave them subscribed twice.
			if (!server.Login())
			{
				server.LoginStarted -= OnLoginStarted;
				server.LoginPassed -= OnLoginPassed;
				server.LoginFailed -= OnLoginFailed;
			}
		}

		private void OnLoginStarted(ServerConnect server)
		{
			// Only the start handler is dropped here; the pass and fail handlers stay until one of
			// them runs.
			server.LoginStarted -= OnLoginStarted;
			LoginStarted?.Invoke(server);
		}

		private async Task OnLoginPassed(ServerConnect server)
		{
			server.LoginPassed -= OnLoginPassed;
			server.LoginFailed -= OnLoginFailed;

			// Configuration warnings are shown without failing the login; a null or empty list
			// shows nothing.
			IReadOnlyList<string> serverMessages = await ServerLoginHandler(server);
			if (serverMessages != null && serverMessages.Any())
			{
				var errors = BLHelper.GetStringFromList(serverMessages.ToList());
				MessageHelper.ShowWarningMessageAsync("Report tree loaded with errors for server : " + server.ServerName + "\nError(s):\n" + errors);
			}
			Trace("Load - done : server = " + server.ServerName);

			Trace("Exit : server = " + server.ServerName);
		}

		private void OnLoginFailed(ServerConnect server, Exception error)
		{
			server.LoginPassed -= OnLoginPassed;
			server.LoginFailed -= OnLoginFailed;

			LoginFailed?.Invoke(server, error, GetErrorMessage(server, error));
			// A failed login raises OnLogout directly, without going through Logout.
			OnLogout?.Invoke(server);
		}

		private async Task<IReadOnlyList<string>> ServerLoginHandler(ServerConnect server)
		{
			Trace($"Enter : server = {server.ServerName}");

			IReadOnlyList<string> messageList = null;
			try
			{
				messageList = await InitServerConfiguration(server);
				// ConfigsLoaded is set before OnAfterLogin runs, so a failing hook still leaves it
				// true while the catch logs the server out.
				server.ConfigsLoaded = true;
				if (this.OnAfterLogin != null)
				{
					await this.OnAfterLogin(server);
				}
			}
			catch (Exception ex)
			{
				var torsatraException = new TorsatraException("Can't load parameters for server '" + server.ServerName + "'. Server was logged out.", ex);

				// Any exception from configuration loading or the hook logs the server out and
				// skips OnLogin; messageList may already hold warnings.
				Logout(server, torsatraException);
				return messageList;
			}

			OnLogin?.Invoke(server);

			Trace("Done : server = " + server.ServerName);

			return messageList;
		}

		private static async Task<IReadOnlyList<string>> InitServerConfiguration(ServerConnect server)
		{
			var config = await ConfigLoader.LoadConfig(server);
			Trace("LoadConfig - done");

			var exList = ConfigurationManager.Instance.Init(config, server);
			if (exList != null && exList.Any())
			{
				// Exceptions returned by ConfigurationManager.Init become their messages; null
				// means there were none.
				return exList.Select(exception => exception.Message).ToList();
			}

			return null;
		}

		public void Logout(ServerConnect server)
		{
			if (server == null)
			{
				return;
			}
			// A null server, an unauthorized one, or one already logging out returns without
			// raising any event.
			if (!server.IsAuthorized)
			{
				return;
			}
			if (server.InLogoutProcess)
			{
				return;
			}

			// Cleanup errors are only logged, so the logout still goes ahead.
			try
			{
				CallManager.Instance.AbortAll(server);
				AutoUpdateManager.Instance.ClearServerUpdateInfo(server);
			}
			catch (Exception ex)
			{
				MessageHelper.LogGUIError(ex);
			}

			try
			{
				BeforeLogout?.Invoke(server);
				server.Logout();
				OnLogout?.Invoke(server);
			}
			finally
			{
				OnAfterLogout?.Invoke(server);
			}
		}

		private static string GetErrorMessage(ServerConnect server, Exception error)
		{
			// Checked in order: an unknown-service error, then ConnectionException or
			// LogicException messages passed through, then a generic text extended with a version
			// note when the stored update info shows a different server version.
			if (IsUnknownServiceError(error))
			{
				return $"Unable to connect to the WebService at  \"{server.ServerName}\"";
			}
			if (error is ConnectionException or LogicException)
			{
				return error.Message;
			}

			var errorMessage = $"Login to '{server.Url}' was failed";

			ServerClientUpdateInfo serverInfo = AutoUpdateManager.Instance.GetServerUpdateInfo(server);
			if (serverInfo == null)
			{
				return errorMessage;
			}

			var currentAppVersion = AutoUpdaterConfig.Instance.CurrentAppVersion;
			var serverAppVersion = serverInfo.ApplicationVersion;
			if (currentAppVersion == serverAppVersion)
			{
				return errorMessage;
			}

			return errorMessage + " because Service Manager version (" + currentAppVersion + ") doesn't match server version (" + serverAppVersion + ").\r\nPlease update Service Manager to compatible version";
		}

		private static bool IsUnknownServiceError(Exception exception)
		{
			if (exception is not ServerException serverException)
			{
				return false;
			}

			// Both substrings must appear after index 0, so a message starting with "unknown" does
			// not count, and "service " needs its trailing space.
			return serverException.ServerMessage.IndexOf("unknown", StringComparison.Ordinal) > 0
				&& serverException.ServerMessage.IndexOf("service ", StringComparison.Ordinal) > 0;
		}

		/// <summary>
		/// Reports the failure through LoginFailed first, then runs the regular logout.
		/// </summary>
		private void Logout(ServerConnect server, Exception error)
		{
			LoginFailed?.Invoke(server, error, GetErrorMessage(server, error));
			Logout(server);
		}

		/// <summary>
		/// CallerMemberName fills in the calling method's name for the trace.
		/// </summary>
		private static void Trace(string action, [CallerMemberName] string methodName = null)
		{
			PerformanceTracer.Instance.Trace(nameof(LoginLogoutManager), methodName, action);
		}
	}
}
