/*
 * Code-behind for a ContentControl view that only loads its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View
{
	public partial class SingleLineBonusDescriptionView : ContentControl
	{
		public SingleLineBonusDescriptionView()
		{
			InitializeComponent();
		}
	}
}
