/*
 * Boolean value view model with a fixed text, given at construction, shown beside the value.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Bool
{

	public class BoolLayoutItemValueViewModel : SimpleValueLayoutItemValueViewModel<bool>
	{

		public BoolLayoutItemValueViewModel(string text)
		{
			Text = text;
		}


		public string Text { get; }

	}

}
