/*
 * Turns a DevExpress tab selection-changing event into the previously selected tab item, for use
 * as a command parameter.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Core;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View
{
	public class TabControlSelectionChangingEventArgsConverter : EventArgsConverterBase< TabControlSelectionChangingEventArgs >
	{
		protected override object Convert( object sender, TabControlSelectionChangingEventArgs args )
		{
			return args.OldSelectedItem;
		}
	}
}
