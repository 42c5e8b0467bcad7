using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.CMClient
{
	/// <summary>
	/// View model of the main window, over the managers AppStartup hands it. MainWindow passes it
	/// to BaseWindow, which sets it as the DataContext when the window loads. Its commands are the
	/// main menu's jobs that nothing else in the program reaches.
	/// </summary>
	public class MainViewModel : BaseViewModel
	{
		private readonly MainManager mainManager;
		private readonly ControllersManager controllersManager;
		private readonly AutoUpdaterConfig autoUpdaterConfig;
		private readonly WPFSkinManager skinManager;

		public MainViewModel(MainManager mainManager, ControllersManager controllersManager, AutoUpdaterConfig autoUpdaterConfig, WPFSkinManager skinManager)
		{
			this.mainManager = mainManager;
			this.controllersManager = controllersManager;
			this.autoUpdaterConfig = autoUpdaterConfig;
			this.skinManager = skinManager;
			ChangePasswordCommand = new DelegateCommand(mainManager.ChangePassword);
			CheckUpdateCommand = new DelegateCommand(mainManager.CheckUpdate);
			// The settings dialog is where the auto-update options of AutoUpdaterConfig are
			// changed (with the mail, filter preset, font, proxy and time offset settings).
			SettingsCommand = new DelegateCommand(() => new ApplicationSettingsForm().ShowDialog());
			SendPreferencesCommand = new DelegateCommand(SendPreferences.Send);
			// The skins are registered once, by WPFSkinManager.Init at the start.
			Skins = skinManager.GetRegisteredSkinsName()
				.Select(name => new KeyValuePair<string, ICommand>(name, new DelegateCommand(() => skinManager.ApplySkin(name))))
				.ToList();
		}

		/// <summary>
		/// Changes the local password and saves the server list encoded with the new one.
		/// </summary>
		public ICommand ChangePasswordCommand { get; }

		public ICommand CheckUpdateCommand { get; }

		public ICommand SettingsCommand { get; }

		/// <summary>
		/// Mails the preference files and the logs' tails, zipped, to the support address.
		/// </summary>
		public ICommand SendPreferencesCommand { get; }

		/// <summary>
		/// True only in test mode, when the skins folder the launcher's config names exists.
		/// </summary>
		public bool HasSkins => skinManager.HasSkins;

		/// <summary>
		/// Each registered skin's name with the command that applies it.
		/// </summary>
		public IReadOnlyList<KeyValuePair<string, ICommand>> Skins { get; }
	}
}
