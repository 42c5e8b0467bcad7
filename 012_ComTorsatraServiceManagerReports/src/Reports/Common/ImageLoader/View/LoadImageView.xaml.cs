/*
 * Code-behind for a WPF user control defined in XAML; it only runs InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View
{
	public partial class LoadImageView : UserControl
	{
		[SuppressMessage("ReSharper", "PossibleNullReferenceException", Justification = "XAML")]
		public LoadImageView()
		{
			InitializeComponent();
		}
	}
}
