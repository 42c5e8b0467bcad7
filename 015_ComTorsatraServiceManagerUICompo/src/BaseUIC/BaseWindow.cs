using System;
using System.Windows;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Xpf.Core;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
	public class BaseWindow : DXWindow
	{
		private readonly BaseViewModel settingsViewModel;

		protected BaseWindow()
		{
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
			ShowIcon = false;
			// Caps the height at the screen's maximum track height so a tall window cannot grow
			// past what the screen can show.
			MaxHeight = SystemParameters.MaximumWindowTrackHeight;
			Initialized += OnInitialized;
		}

		protected BaseWindow(BaseViewModel settingsViewModel) : this()
		{
			this.settingsViewModel = settingsViewModel;
			Loaded += OnLoaded;
			if (settingsViewModel is ICloseViewModel closeViewModel)
				closeViewModel.Closed += CloseAsync;
			if (settingsViewModel is DialogViewModel dialogViewModel)
				dialogViewModel.PropertyChanged += (sender, args) =>
				{
					// A confirmed dialog view model closes its modal window with its result;
					// a failed check (null) leaves the window open.
					if (args.PropertyName == nameof(DialogViewModel.DialogResult) && dialogViewModel.DialogResult != null)
						DialogResult = dialogViewModel.DialogResult;
				};
		}

		private void OnInitialized(object sender, EventArgs eventArgs)
		{
			SetFont();
		}

		private void SetFont()
		{
			ClientSettingsConfig clientSettings = ClientSettingsConfig.Instance;
			// Lists the configured font first and the default font second, so WPF falls back to
			// the default when the configured font is missing.
			string fontName = string.Join(", ", clientSettings.Font, AppConstants.DEFAULT_FONT);
			FontFamily = new System.Windows.Media.FontFamily(fontName);
			FontSize = 11.45;
			FontWeight = FontWeights.Thin;
			SnapsToDevicePixels = true;
		}

		private void CloseAsync()
		{
			// Closed may be raised off the UI thread, so Close is marshalled through the
			// Dispatcher.
			Dispatcher.Invoke(Close);
		}

		private async void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			// DataContext is set before loading so bindings pick up whatever Load fills in.
			DataContext = settingsViewModel;
			if (settingsViewModel is ILoadViewModel loadViewModel)
				loadViewModel.Load();
			if (settingsViewModel is IAsyncLoadViewModel asyncLoadViewModel)
			{
				try
				{
					// This is async void, so errors are caught here and shown instead of escaping.
					await asyncLoadViewModel.Load();
				}
				catch (Exception ex)
				{
					MessageHelper.ProcessError(ex);
				}
			}
		}
	}
}
