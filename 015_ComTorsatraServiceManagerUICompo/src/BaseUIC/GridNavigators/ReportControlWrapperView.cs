/*
 * Hosts a WinForms report control inside a WPF UserControl. The constructor wraps the given
 * BaseReportControl in a ReportWrapperControl and places it in a WindowsFormsHost, whose
 * background is a brush parsed from a hex color string, and makes the host the content. SetMenu
 * forwards tool items to the wrapper, and Dispose releases the host.
 */
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    public class ReportControlWrapperView : UserControl, IActionsMenuReportView, IDisposable
    {
        private readonly WindowsFormsHost windowsFormsHost;
        private readonly ReportWrapperControl reportWrapperControl;

        protected ReportControlWrapperView(BaseReportControl reportControl)
        {
            reportWrapperControl = new ReportWrapperControl(reportControl);
            windowsFormsHost = new WindowsFormsHost
            {
                Child = reportWrapperControl,
                Background = new BrushConverter().ConvertFrom("#F0F0F0") as Brush
            };
            Content = windowsFormsHost;
        }

        public void SetMenu(IReadOnlyList<BaseToolItemViewModel> toolItems)
        {
            reportWrapperControl.SetContextToolItems(toolItems);
        }

        public void Dispose()
        {
            windowsFormsHost.Dispose();
        }
    }
}
