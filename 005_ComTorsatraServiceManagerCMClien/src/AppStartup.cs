/*
 * Starts the client. StartSM hooks process-wide exception handlers, applies culture, font, skin
 * and tooltip settings, then asks MainManager to log in; only after a successful login does RunApp
 * build the WPF App and main window and run the message loop. After the window closes, preferences
 * are saved and, if the window asked for it, a new instance of the executable is started before
 * shutdown. Any exception thrown during startup goes to MessageHelper.ProcessError.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Localization;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using GridLocalizer = DevExpress.XtraGrid.Localization.GridLocalizer;

namespace Com.Torsatra.ServiceManager.CMClient
{
	public class AppStartup
	{
		/// <summary>
		/// RunApp checks this HRESULT together with ERROR_CANCELLED, and swallows a restart failure
		/// only when both codes match.
		/// </summary>
		private const int E_FAIL = unchecked((int) 0x80004005);
		private const int ERROR_CANCELLED = 0x000004c7;
		public static void AppStartupMain()
		{
			AppStartupMain(new string[0]);
		}

		public static void AppStartupMain(string[] args)
		{
			StartSM(args);
		}


		private static void StartSM(string[] args)
		{
			try
			{
				// The flag is matched as a whole argument, so "UITestingEnabled" must be one exact
				// element of args.
				if (args.Length > 0 && args.Contains("UITestingEnabled"))
				{
					ClearAutomationEventsHelper.UITestingEnabled = true;
				}

				LogRegistrator.Register();
				PerformanceTracer.Instance.Trace("AppStartup", "AppStartupMain", "Application Starting");
				
				// These three hooks cover WinForms UI-thread exceptions, exceptions on any thread
				// that would end the process, and faulted tasks that are never observed; each one
				// reports through MessageHelper.ProcessError.
				System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
				AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
				
				TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

				// Culture is set before fonts, skins and login, so the UI created later uses the
				// English date names and the custom grid localizer.
				CultureInitializer.Init();

				InitApplicationDefaultFont();

				SkinManager.Init();
				WPFSkinManager.Init();

				DevExpressControlHelper.ConfigureDefaultToolTip(DevExpress.Utils.ToolTipController.DefaultController);
				
				WindowsFormsSettings.FindPanelParserKind = (FindPanelParserKind)4;
				MailConfig.Instance.To = "client_errors@mailhost.example";
				MailConfig.Instance.Save();
				// The WPF App and main window are created only after a successful login. On a
				// failed login, the start ends here.
				if (Com.Torsatra.ServiceManager.ReportsBase.MainManager.Instance.Login())
				{
					RunApp();
				}
			}
			catch (Exception ex)
			{
				MessageHelper.ProcessError(ex);
			}
		}
		
		/// <summary>
		/// Kept apart from StartSM, which names no WPF type, so that the start up to the login runs
		/// where WPF is missing and a missing WPF is reported by StartSM's handler.
		/// </summary>
		private static void RunApp()
		{
			PerformanceTracer.Instance.Trace("AppStartup", "AppStartupMain", "Application Entering");

			App app = new App();
			MainWindow mainWindow = new MainWindow(new MainViewModel(Com.Torsatra.ServiceManager.ReportsBase.MainManager.Instance, ControllersManager.Instance, AutoUpdaterConfig.Instance, WPFSkinManager.Instance));
			FormManager.Instance.SetMainWindow(mainWindow);
			app.Run(mainWindow);

			// This runs after app.Run returns, that is once the main window has closed, so
			// preferences are written before any restart.
			PreferenceManager.Instance.SaveAllPrefs();

			if (mainWindow.RestartOnExit)
			{
				try
				{
					Restart();
				}
				catch (Win32Exception ex)
				{
					// Only a cancelled start, where E_FAIL and ERROR_CANCELLED both match, is
					// ignored so that shutdown still runs; any other Win32 error is rethrown to
					// StartSM's handler, which skips app.Shutdown.
					if (ex.ErrorCode != E_FAIL || ex.NativeErrorCode != ERROR_CANCELLED)
					{
						throw;
					}
				}
			}

			app.Shutdown();
		}

		private static void Restart()
		{
			AppDomainSetup ads = AppDomain.CurrentDomain.SetupInformation;

			// Launches a new process from the application base folder and the application name,
			// while the current process goes on to finish RunApp.
			Process.Start(Path.Combine(ads.ApplicationBase, ads.ApplicationName));
		}

		private static void InitApplicationDefaultFont()
		{
			// Collects the lower-cased names of families that have a Regular style, so the
			// configured font can be matched without regard to case.
			var fontsNames = new System.Collections.Generic.List<string>();
			foreach (var fontFamily in System.Drawing.FontFamily.Families)
			{
				if (fontFamily.IsStyleAvailable(System.Drawing.FontStyle.Regular))
				{
					fontsNames.Add(fontFamily.Name.ToLower());
				}
			}

			var settingsConfig = ClientSettingsConfig.Instance;

			string fontName;
			if (fontsNames.Contains(settingsConfig.Font.ToLower()))
			{
				fontName = settingsConfig.Font;
			}
			else
			{
				fontName = AppConstants.DEFAULT_FONT;
				settingsConfig.Font = fontName;
				settingsConfig.Save();
			}
			// Only the family changes here; the size is kept from the current DevExpress default
			// font.
			DevExpress.Utils.AppearanceObject.DefaultFont = new System.Drawing.Font(fontName, DevExpress.Utils.AppearanceObject.DefaultFont.Size);
		}

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			MessageHelper.ProcessError((Exception)e.ExceptionObject);
		}

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			MessageHelper.ProcessError(e.Exception);
		}

		private static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs args)
        {
            // SetObserved marks the task exception as handled by the runtime, and the exception is
            // then reported like the other unhandled errors.
            args.SetObserved();
			MessageHelper.ProcessError((Exception)args.Exception);
		}
	}
}
