/*
 * Hosts the main shell window. On Loaded it sets up the task journal, starts the preload tasks,
 * completes manager init and opens a default controller; a background task then waits for the
 * preloads, closes the splash and logs in to the servers. Explorer views live as document panels
 * in documentGroup, and selecting or closing a panel raises an event for listeners. Window bounds
 * are read from and saved to ClientWindowConfig, and RestartAfterUpdate sets RestartOnExit, which
 * AppStartup checks after the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Reports;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.ReportsBase.Temporary;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TaskJournal;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using GeneralException = Com.Torsatra.ServiceManager.General.TorsatraException;
using ItemClickEventArgs = DevExpress.Xpf.Bars.ItemClickEventArgs;
using ItemClickEventHandler = DevExpress.Xpf.Bars.ItemClickEventHandler;
using Splash = Com.Torsatra.ServiceManager.UIComponents.UserGUI.Splash;

namespace Com.Torsatra.ServiceManager.CMClient
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : BaseWindow, IMainWindow
	{
		/// <summary>
		/// Set only when Loaded finishes its setup without an exception; Closing saves window
		/// preferences only when it is true, so a failed load does not overwrite the saved bounds.
		/// </summary>
		private bool mainFormLoadCompleted;
		public event Action<ExplorerView> SelectedExplorerControlChanged;
		public event Action<ExplorerView> OnCloseExplorerControl;
		public MainWindow(MainViewModel viewModel) : base(viewModel)
		{
			InitializeComponent();
		}
		
		private void LoadPreference()
		{
			try
			{
				// The normal bounds are applied before Maximized, so restoring a maximized window
				// returns it to these stored values.
				Width = ClientWindowConfig.Instance.Width;
			    Height = ClientWindowConfig.Instance.Height;
				Left = ClientWindowConfig.Instance.X;
				Top = ClientWindowConfig.Instance.Y;
				if (ClientWindowConfig.Instance.Maximized)
				{
					WindowState = WindowState.Maximized;
				}
			}
			catch (Exception ex)
			{
				MessageHelper.Error("Unable to load preference", ex);
			}
		}

		private void SavePreference()
		{
			try
			{
				ClientWindowConfig.Instance.Maximized = WindowState == WindowState.Maximized;
				// Bounds are stored only in the Normal state; for example, closing while maximized
				// saves Maximized=true and keeps the earlier normal size and position.
				if (WindowState == WindowState.Normal)
				{
					ClientWindowConfig.Instance.Width = (int)Width;
					ClientWindowConfig.Instance.Height = (int)Height;
					ClientWindowConfig.Instance.X = (int)Left;
					ClientWindowConfig.Instance.Y = (int)Top;
				}
				// When the window is minimized, nothing is written, so the in-memory values
				// changed above are not saved.
				if (WindowState != WindowState.Minimized)
				{
					ClientWindowConfig.Instance.Save();
				}
			}
			catch (Exception ex)
			{
				MessageHelper.Error("Unable to save preference", ex);
			}
		}

		private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		{
			PerformanceTracer.Instance.Trace(GetType().Name, "MainForm_Load", "Enter");
			try
			{
				PerformanceTracer.Instance.Trace(GetType().Name, "MainForm_Load", "Init Params");

				TaskJournalManager.Instance.InitTaskJournalWindow(taskJournalCtrl);
				PerformanceTracer.Instance.Trace("MainWindow", "MainForm_Load", "InitTaskJournalWindow - done");

				Splash.DoStep(2);
				// The preload tasks are started here, and their list is handed to
				// AfterPreloadTask, which waits on them after the rest of the init has run.
				IReadOnlyList<Task> preloadTasksList = MainManager.Instance.StartPreloadTasks();
				MainRegistrator.Instance.CompleteInit();
				MainManager.Instance.CompleteInit();

				// Once subscribed, a DoRestart raised by MainManager sets RestartOnExit and closes
				// the window.
				MainManager.Instance.DoRestart += RestartAfterUpdate;
				PerformanceTracer.Instance.Trace("MainWindow", "MainForm_Load", "CompleteInit - done");

				Splash.DoStep(1);
				ControllersManager.Instance.NewDefaultController();
				PerformanceTracer.Instance.Trace("MainWindow", "MainForm_Load", "NewController - done");

				// The wait for the preloads runs on a separate task, so Loaded returns without
				// blocking the UI thread on them.
				Task.Factory.StartNew(AfterPreloadTask, preloadTasksList);
				mainFormLoadCompleted = true;

				LoadPreference();
			}
			catch (GeneralException ex)
			{
				// Both failure paths close the splash here, because AfterPreloadTask, which
				// normally closes it, may not have been started.
				Splash.Close();
				MessageHelper.LogGUIError(ex);

				MessageHelper.ShowErrorMessage(ex.Message);

				Close();
			}
			catch (Exception ex)
			{
				Splash.Close();
				MessageHelper.Error("Unknown Error", ex);

				Close();
			}
			PerformanceTracer.Instance.Trace("MainWindow", "MainForm_Load", "Exit");

			MainManager.LogTrace("MainWindow", "MainForm_Load", "Form Loaded");
		}

		private void AfterPreloadTask(object objTaskList)
		{
			var taskList = (IEnumerable<Task>)objTaskList;
			// Each task is waited on in turn and a failure is only logged, so one failed preload
			// does not stop the splash from closing or the server login from running.
			foreach (var task in taskList)
			{
				try
				{
					task.Wait();
				}
				catch (Exception ex)
				{
					MessageHelper.LogGUIError(ex);
				}
			}
			Splash.Close();
			MainManager.LogTrace("MainWindow", "AfterPreloadTask", "Splash closed");

			LoginLogoutManager.Instance.LoginToServers();
			MainManager.LogTrace("MainWindow", "AfterPreloadTask", "All done");
		}

		private void MainWindow_ContentRendered(object sender, EventArgs e)
		{
			Activate();

			MainManager.LogTrace("MainWindow", "MainWindow_ContentRendered", "Form Shown");
		}

		private void RestartAfterUpdate()
		{
			RestartOnExit = true;
			Close();
		}

		private void MainWindow_Closing(object sender, CancelEventArgs e)
		{
			if (!mainFormLoadCompleted)
				return;

			SavePreference();
		}

		private void barButtonItemExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		private void barButtonItemClose_ItemClick(object sender, ItemClickEventArgs e)
		{
			dockLayoutManager.DockController.Close(dockLayoutManager.ActiveDockItem);
		}

		private void barButtonItemCloseAll_ItemClick(object sender, ItemClickEventArgs e)
		{
			// ToList copies the panels first, because closing a panel changes documentGroup.Items
			// during the loop.
			foreach (DocumentPanel panel in documentGroup.Items.Cast<DocumentPanel>().ToList())
			{
				dockLayoutManager.DockController.Close(panel);
			}
		}

		private void barButtonItemCloseAllButThis_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The active item is filtered out before the cast, and the copy is taken for the same
			// reason as in Close All.
			foreach (DocumentPanel panel in documentGroup.Items.Where(panel => !Equals(panel, dockLayoutManager.ActiveDockItem)).Cast<DocumentPanel>().ToList())
			{
				dockLayoutManager.DockController.Close(panel);
			}
		}

		#region IMainWindow

		public bool RestartOnExit { get; private set; }

		public void AddDocument(string name, ExplorerView view)
		{
			// The panel cannot be moved, floated or hidden, so each document stays a tab in
			// documentGroup.
			DocumentPanel newPanel = new DocumentPanel
			{
				Caption = name,
				Content = view,
				AllowMove = false,
				AllowFloat = false,
				AllowHide = false
			};
			documentGroup.Add(newPanel);
			dockLayoutManager.Activate(newPanel);
		}

		public void SetTabPageText(ExplorerView explorer, string text, string tooltip)
		{
			// Single throws unless exactly one panel holds this view, so the view must already
			// have been added through AddDocument.
			DocumentPanel panel = documentGroup.Items.Cast<DocumentPanel>().Single(item => item.Content == explorer);
			panel.Caption = text;
			panel.ToolTip = tooltip;
		}

		#endregion

		private void documentGroup_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
		{
			// The item is null when the group has no selection, and no event is raised then.
			if (e.Item == null)
			{
				return;
			}
			ExplorerView explorerControl = (ExplorerView)((DocumentPanel)e.Item).Content;
			SelectedExplorerControlChanged?.Invoke(explorerControl);
		}

		private void dockLayoutManager_DockItemClosed(object sender, DockItemClosedEventArgs e)
		{
			// Dock items that are not document panels are ignored; for document panels, the
			// content is cast to ExplorerView, which holds for panels created by AddDocument.
			if (!(e.Item is DocumentPanel))
			{
				return;
			}
			ExplorerView explorerControl = (ExplorerView)((DocumentPanel)e.Item).Content;
			OnCloseExplorerControl?.Invoke(explorerControl);
		}


		private void dockLayoutManager_ShowingMenu(object sender, ShowingMenuEventArgs e)
		{
			// The built-in menu items and actions are cleared and replaced by three commands:
			// close the active item, close all documents, or close all but the active one. New
			// buttons are created each time the menu is shown.
			e.Menu.Items.Clear();
			e.ActionList.Clear();

			var barButtonItemClose = new BarButtonItem { Content = "Close"};
			barButtonItemClose.ItemClick += barButtonItemClose_ItemClick;

			var barButtonItemCloseAll = new BarButtonItem { Content = "Close All"};
			barButtonItemCloseAll.ItemClick += barButtonItemCloseAll_ItemClick;

			var barButtonItemCloseAllButThis = new BarButtonItem { Content = "Close All But This"};
			barButtonItemCloseAllButThis.ItemClick += barButtonItemCloseAllButThis_ItemClick;

			e.ActionList.Add(barButtonItemClose);
			e.ActionList.Add(barButtonItemCloseAll);
			e.ActionList.Add(barButtonItemCloseAllButThis);
		}
	}
}
