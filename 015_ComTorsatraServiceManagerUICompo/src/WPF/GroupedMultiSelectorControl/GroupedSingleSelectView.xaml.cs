/*
 * Code-behind for the grouped multi-select user control; it only adds an IsReadOnlyMode dependency
 * property, which defaults to false, for XAML to bind.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
	/// <summary>
	/// Interaction logic for GroupedMultiSelectView.xaml
	/// </summary>
	public partial class GroupedMultiSelectView : UserControl
	{
		public static readonly DependencyProperty IsReadOnlyModeProperty =
			DependencyProperty.Register(nameof(IsReadOnlyMode), typeof(bool), typeof(GroupedMultiSelectView));
	
		public GroupedMultiSelectView()
		{
			InitializeComponent();
		}

		public bool IsReadOnlyMode
		{
			get { return (bool)GetValue(IsReadOnlyModeProperty); }
			set { SetValue(IsReadOnlyModeProperty, value); }
		}
	}
}
