/*
 * Common base for layout item view models, adding a caption fixed at construction to the
 * validating view model.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Items
{

	public abstract class BaseLayoutItemViewModel : BaseValidateViewModel
	{

		protected BaseLayoutItemViewModel(string caption)
		{
			Caption = caption;
		}

		public string Caption { get; }

	}

}
