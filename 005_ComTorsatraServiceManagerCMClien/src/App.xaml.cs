/*
 * Sets up the WPF application object: the constructor loads the XAML, installs custom DevExpress
 * editor and grid localizers and changes tooltip defaults for every element, and the dispatcher
 * handler reports UI-thread exceptions instead of letting them end the app.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Utils.Localization;

namespace Com.Torsatra.ServiceManager.CMClient
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App
	{
		public App()
		{
			InitializeComponent();
			DevExpress.Xpf.Editors.EditorLocalizer.Active = new CustomEditorLocalizer();
			XtraLocalizer<DevExpress.Xpf.Grid.GridControlStringId>.Active = new CustomGridControlLocalizer();
			// Overriding the metadata on DependencyObject changes the default for all elements:
			// tooltips stay up for Int32.MaxValue milliseconds and also show on disabled controls.
			System.Windows.Controls.ToolTipService.ShowDurationProperty.OverrideMetadata(
				typeof(DependencyObject), 
				new FrameworkPropertyMetadata(Int32.MaxValue));
			System.Windows.Controls.ToolTipService.ShowOnDisabledProperty.OverrideMetadata(
				typeof(DependencyObject),
				new FrameworkPropertyMetadata(true));			
		}

		private void App_OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
		{
			// Marking the exception handled keeps the dispatcher running, so the app stays open
			// after the error is reported.
			e.Handled = true;
			MessageHelper.ProcessError(e.Exception);
		}
	}
}
