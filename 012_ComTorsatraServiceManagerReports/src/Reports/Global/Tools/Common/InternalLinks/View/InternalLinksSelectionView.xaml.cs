/*
 * Code-behind for the WPF control that hosts the link selection; all it does is load its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
	/// <summary>
	/// Логика взаимодействия для InternalLinksSelectionView.xaml
	/// </summary>
	public partial class InternalLinksSelectionView : UserControl
	{
		public InternalLinksSelectionView()
		{
			InitializeComponent();
		}
	}
}
