/*
 * Single-choice editor for an ISingleSelector. Init lists the selector's dictionary entries as
 * items and selects its SelectedId. Update writes the chosen key back to SelectedId when GetValue
 * is called.
 */
using System.Collections;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.SingleSelector
{
	public class SingleSelectorLayoutItemValueViewModel : ValueLayoutItemValueViewModel<ISingleSelector>
	{
		private object selectedKey;

		public SingleSelectorLayoutItemValueViewModel()
		{
			Items = new ObservableCollection<ItemViewModel<object>>();
		}

		public ObservableCollection<ItemViewModel<object>> Items { get; }

		public object SelectedKey
		{
			get => selectedKey;
			set
			{
				var hasChanged= SetPropertyValue(ref selectedKey, value);
				if (!hasChanged) return;
				// Reports the new key together with the selector's stored SelectedId, which only
				// Update changes.
				RaiseValueChangedEvent(value, Value.SelectedId);
			}
		}

		protected override void Update(ISingleSelector value)
		{
			value.SelectedId = SelectedKey;
		}

		protected override void Init(ISingleSelector value)
		{
			Items.Clear();
			foreach (DictionaryEntry pair in value.Dictionary)
			{
				Items.Add(new ItemViewModel<object>(pair.Key, pair.Value.ToString()));
			}

			SelectedKey = value.SelectedId;
		}
	}
}
