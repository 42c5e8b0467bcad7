/*
 * Shows the adjustment dialog for a BaseAdjustmentViewModel. After its content renders, the window
 * keeps its current size as the minimum, so it can grow but not shrink.
 */
using System;
using System.Windows;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;

internal partial class AdjustmentWindow : BaseWindow
{
    public AdjustmentWindow(BaseAdjustmentViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        ContentRendered += OnContentRendered;
    }

    private void OnContentRendered(object sender, EventArgs e)
    {
        MinWidth = Width;
        MinHeight = Height;
    }
}
