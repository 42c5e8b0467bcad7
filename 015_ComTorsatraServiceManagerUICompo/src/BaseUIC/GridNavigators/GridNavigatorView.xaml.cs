/*
 * Hosts one report view at a time inside a WPF grid and manages one loader window over it: a
 * reusable wait window or a progress window for long-running calls. SetContextToolItems must run
 * before SetReportView, because the stored tool items reach the view only then. The loader is
 * centered over the grid and moved again whenever this control resizes or the main window moves.
 * Print and Export forward to the report view and pass any failure to the GUI error handler.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CallProgress;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    public partial class GridNavigatorView : UserControl, IDisposable
    {
        public readonly object mutex = new object();
        /// <summary>
        /// Created on the first ShowWaitWindow and reused afterwards, since HideWaitWindow only
        /// hides it.
        /// </summary>
        private readonly Lazy<WaitWindow> waitWindow;

        private IReadOnlyList<BaseToolItemViewModel> toolItems;
        private UserControl reportView;
        /// <summary>
        /// The loader now shown, or null when none; both show methods rely on this being null after
        /// a hide.
        /// </summary>
        private Window loaderWindow;

        public PageNavigator PageNavigator
        {
            get { return this.pageNavigator; }
        }

        public Window MainWindow
        {
            get { return Application.Current.MainWindow; }
        }

        public GridNavigatorView()
        {
            this.InitializeComponent();
            this.waitWindow = new Lazy<WaitWindow>(() => new WaitWindow());
            // Keeps the loader aligned with the grid when the main window is dragged; Dispose
            // unsubscribes, because otherwise the main window would keep a reference to this
            // control.
            this.MainWindow.LocationChanged += OnMainWindowLocationChanged;
        }

        public void SetReportView(UserControl reportView, bool isVisibleTools)
        {
            if (reportView == null) throw new ArgumentNullException("reportView");

            this.reportView = reportView;

            this.grid.Children.Add(reportView);

            // Tool items are whatever SetContextToolItems last stored, null if it was never
            // called; the view and its view model each receive them only if they implement the
            // matching interface.
            if (isVisibleTools)
            {
                IActionsMenuReportView actionsMenuReportView = reportView as IActionsMenuReportView;
                if (actionsMenuReportView != null)
                {
                    actionsMenuReportView.SetMenu(this.toolItems);
                }

                IActionsMenuReportViewModel viewModel = reportView.DataContext as IActionsMenuReportViewModel;
                if (viewModel != null)
                {
                    viewModel.SetToolItems(this.toolItems);
                }
            }
        }

        public void RemoveReportView()
        {
            this.HideWaitWindow();

            ICustomizationReportView customizationReportView = this.reportView as ICustomizationReportView;
            if (customizationReportView != null)
            {
                customizationReportView.DestroyCustomization();
            }

            this.grid.Children.Remove(this.reportView);
        }

        private void ShowLoaderWindow()
        {
            // The main window owns the loader, which keeps the loader above it, and focus is given
            // back to the main window.
            this.loaderWindow.Owner = this.MainWindow;
            this.loaderWindow.Show();
            this.MainWindow.Focus();
            this.loaderWindow.ContentRendered += this.OnLoaderWindowContentRendered;
        }

        private void OnLoaderWindowContentRendered(object sender, EventArgs e)
        {
            this.SetWaitWindowLocation();
        }

        public void ShowWaitWindow()
        {
            this.loaderWindow = this.waitWindow.Value;
            this.ShowLoaderWindow();
        }

        public void ShowLongTimeCallProgressWindow(ILongTimeCallService longTimeCallService)
        {
            if (longTimeCallService == null) throw new ArgumentNullException("longTimeCallService");

            // A visible wait window is replaced, not stacked: hiding it sets loaderWindow to null,
            // so the branch below creates the progress window.
            if (this.loaderWindow is WaitWindow)
            {
                this.HideWaitWindow();
            }

            LongTimeCallProgressViewModel progressViewModel;
            // The first call creates the progress window; later calls find it already shown and
            // only update the progress value of its view model.
            if (this.loaderWindow == null)
            {
                progressViewModel = new LongTimeCallProgressViewModel(longTimeCallService);
                this.loaderWindow = new LongTimeCallProgressWindow(progressViewModel);
                this.ShowLoaderWindow();
            }
            else if (this.loaderWindow is LongTimeCallProgressWindow)
            {
                var loaderWindow = (LongTimeCallProgressWindow)this.loaderWindow;
                progressViewModel = (LongTimeCallProgressViewModel)loaderWindow.DataContext;
            }
            else
            {
                throw new TorsatraException("Unsupported state");
            }

            // A null progress from the service becomes the default value of its type.
            progressViewModel.Progress = longTimeCallService.Progress.GetValueOrDefault();
        }

        public void HideWaitWindow()
        {
            if (this.loaderWindow == null) return;

            this.MainWindow.Focus();
            this.loaderWindow.Hide();
            // Only the progress window is closed and detached from its view model; the wait window
            // is kept for reuse through the lazy field.
            if (this.loaderWindow is LongTimeCallProgressWindow)
            {
                this.loaderWindow.DataContext = null;
                this.loaderWindow.Close();
            }

            this.loaderWindow.ContentRendered -= this.OnLoaderWindowContentRendered;
            this.loaderWindow.Owner = null;
            this.loaderWindow = null;
        }

        private void SetWaitWindowLocation()
        {
            if (this.loaderWindow == null) return;

            // Centers the loader over the grid in grid coordinates, then converts to screen: a
            // grid of 800 by 600 and a window of 200 by 100 give (300, 250) from the grid's
            // top-left corner.
            Point locationPoint = new Point((this.grid.ActualWidth - this.loaderWindow.Width)/2.0,
                (this.grid.ActualHeight - this.loaderWindow.Height)/2.0);
            locationPoint = this.grid.PointToScreen(locationPoint);
            this.loaderWindow.Left = locationPoint.X;
            this.loaderWindow.Top = locationPoint.Y;
        }

        public void SetContextToolItems(IReadOnlyList<BaseToolItemViewModel> toolItems)
        {
            this.toolItems = toolItems;
        }

        public void ShowEmptyPanel()
        {
            this.RemoveReportView();
        }

        public void Print()
        {
            // A report view that doesn't implement IPrintableReportView makes the cast throw, and
            // the catch passes that to ProcessGUIError like any printing failure.
            try
            {
                ((IPrintableReportView)this.reportView).Print();
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        public void Export()
        {
            try
            {
                string filePath = ExportUtils.ShowExportToXlsDialog();
                // An existing file is accepted once FileHelper reports no open error; otherwise
                // the message is shown and the user picks again. A null or empty path ends the
                // loop, since File.Exists is false for it.
                while (File.Exists(filePath))
                {
                    string errorMessage = FileHelper.GetFileOpenErrorMessage(filePath);
                    if (string.IsNullOrEmpty(errorMessage)) break;
                    MessageDialog.Show(errorMessage, "Can't export", System.Windows.Forms.MessageBoxIcon.Exclamation, false, new string[] { "Ok" }, null, false);
                    filePath = ExportUtils.ShowExportToXlsDialog();
                }
                // No export runs for a null or empty path; a view that doesn't implement
                // IExportToXlsReportView makes the cast throw into the catch.
                if (!string.IsNullOrEmpty(filePath))
                {
                    ((IExportToXlsReportView)this.reportView).ExportToXls(filePath);
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        private void OnGridNavigatorViewSizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.SetWaitWindowLocation();
        }

        private void OnMainWindowLocationChanged(object sender, EventArgs e)
        {
            this.SetWaitWindowLocation();
        }

        public void Dispose()
        {
            this.MainWindow.LocationChanged -= this.OnMainWindowLocationChanged;
            // Checking IsValueCreated avoids creating a wait window only to close it.
            if (this.waitWindow.IsValueCreated)
            {
                this.waitWindow.Value.Close();
            }
            this.pageNavigatorWindowsFormsHost.Dispose();
        }
    }
}
