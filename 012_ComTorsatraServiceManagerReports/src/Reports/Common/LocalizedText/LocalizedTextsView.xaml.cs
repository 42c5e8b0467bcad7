/*
 * Code-behind for a XAML user control; the constructor only loads the markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
	public partial class LocalizedTextsView : UserControl
	{
		public LocalizedTextsView()
		{
			InitializeComponent();
		}
	}
}
