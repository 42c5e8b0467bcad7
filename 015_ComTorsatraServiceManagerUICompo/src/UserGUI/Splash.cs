using System;
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.SplashView;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// The splash window shown while the main window loads: the first step shows it, each step
    /// moves its progress bar, Close removes it for good. Calls from other threads run on the UI thread.
    /// </summary>
    public static class Splash
    {
        /// <summary>The steps of a start with one explorer: 2 + 14 + 1 + 1 + 1 + 1.</summary>
        private const int EXPECTED_STEPS = 20;

        private static Window window;
        private static ProgressBar progressBar;
        private static bool closed;

        public static void DoStep(int steps)
        {
            Run(() =>
            {
                if (closed)
                    return;
                if (window == null)
                {
                    progressBar = new ProgressBar { Maximum = EXPECTED_STEPS, Height = 8 };
                    var content = new DockPanel();
                    DockPanel.SetDock(progressBar, Dock.Bottom);
                    content.Children.Add(progressBar);
                    content.Children.Add(new SplashScreenView());
                    window = new Window
                    {
                        Content = content,
                        WindowStyle = WindowStyle.None,
                        ResizeMode = ResizeMode.NoResize,
                        SizeToContent = SizeToContent.WidthAndHeight,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        ShowInTaskbar = false,
                        Topmost = true
                    };
                    window.Show();
                }

                progressBar.Value += steps;
            });
        }

        public static void Close()
        {
            Run(() =>
            {
                closed = true;
                window?.Close();
                window = null;
                progressBar = null;
            });
        }

        private static void Run(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
                action();
            else
                dispatcher.Invoke(action);
        }
    }
}
