using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.CMClient
{
	/// <summary>
	/// View model of the main window, over the managers AppStartup hands it. MainWindow passes it
	/// to BaseWindow, which sets it as the DataContext when the window loads.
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
		}
	}
}
