using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
	/// <summary>
	/// Interaction logic for EntityOperationsView.xaml
	/// </summary>
	public partial class EntityOperationsView : UserControl
	{
		/// <summary>
		/// Code-behind only; the XAML declares the converter resource.
		/// </summary>
		public EntityOperationsView()
		{
			InitializeComponent();
		}
	}
}
