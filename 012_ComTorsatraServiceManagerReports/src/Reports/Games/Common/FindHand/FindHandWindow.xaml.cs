/*
 * Hosts a find-hand view model in a window: the base window receives the model, then the
 * XAML-defined controls are built.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
	internal partial class FindHandWindow : BaseWindow
	{
		public FindHandWindow(FindHandViewModel viewModel)
			: base(viewModel)
		{
			InitializeComponent();
		}
	}
}
