/*
 * View model for one property row, with caption and description taken from the property wrapper's
 * display name and description text, while a separate value view model handles the edited value.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Items
{

	public class LayoutItemViewModel : BaseLayoutItemViewModel
	{

		public LayoutItemViewModel(DescWrapper propDesc, ILayoutItemValueViewModel layoutItemValueViewModel)
				: base(propDesc.DisplayName)
		{
			Description = propDesc.DescriptionText;
			ValueViewModel = layoutItemValueViewModel;
		}


		public string Description { get; }

		public ILayoutItemValueViewModel ValueViewModel { get; }

	}

}
