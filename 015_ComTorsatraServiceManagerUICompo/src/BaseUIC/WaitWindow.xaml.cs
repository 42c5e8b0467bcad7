/*
 * Code-behind for the XAML-defined wait window; it only loads the markup.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
	public partial class WaitWindow
	{
		public WaitWindow()
		{
			InitializeComponent();
		}
	}
}
