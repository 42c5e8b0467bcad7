/*
 * Window that pins its minimum height to the height it has once content first renders. It caps its
 * maximum height at the primary screen's maximized height as soon as a resize goes beyond it.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// base class for a window with height property set for all windows
    /// </summary>
    public class ScreenHeightWindow : BaseWindow
    {
        public ScreenHeightWindow(BaseViewModel viewModel)
            : base(viewModel)
        {
            ContentRendered += OnContentRendered;
            SizeChanged += OnSizeChanged;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var primaryScreenHight = SystemParameters.MaximizedPrimaryScreenHeight;
            // MaxHeight is only ever set here, never lowered back. Example: a resize to 1200 with
            // a maximized screen height of 1040 caps MaxHeight at 1040.
            if (e.NewSize.Height > primaryScreenHight)
            {
                MaxHeight = primaryScreenHight;
            }
        }

        private void OnContentRendered(object sender, EventArgs e)
        {
            MinHeight = Height;
        }
    }
}
