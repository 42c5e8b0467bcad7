/*
 * Single-choice value view model whose selector may hold a value outside its listed items. Init
 * copies the items and the current selected value, each new selection recomputes IsCustomValue,
 * and Update writes the selection back.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.CustomSelector
{

	public class CustomItemSingleSelectorLayoutItemValueViewModel : ValueLayoutItemValueViewModel<ICustomItemSingleSelector>
	{

		private object selectedItem;

		private bool isCustomValue;


		public CustomItemSingleSelectorLayoutItemValueViewModel()
		{
			Items = new ObservableCollection<object>();
			IsCustomValue = true;
		}
		
		
		public ObservableCollection<object> Items { get; }

		public object SelectedItem
		{
			get { return selectedItem; }
			set
			{
				if (SetPropertyValue(ref selectedItem, value))
				{
					IsCustomValue=IsCustomItem(value);
					RaiseValueChangedEvent(value, Value.SelectedValue);
				}
			}
		}

		public bool IsCustomValue
		{
			get { return isCustomValue; }
			private set { SetPropertyValue(ref isCustomValue, value); }
		}


		/// <summary>
		/// True when item equals the selector's CustomItem or matches none of its Items, so a typed
		/// value absent from the list counts as custom; a null CustomItem throws here.
		/// </summary>
		private bool IsCustomItem(object item)
		{
			return Value.CustomItem.Equals(item) || Value.Items.All(currentItem => !currentItem.Equals(item));
		}

		protected override void Update(ICustomItemSingleSelector value)
		{
			value.SelectedValue = SelectedItem;
		}

		protected override void Init(ICustomItemSingleSelector value)
		{
			Items.Clear();
			foreach(var item in value.Items)
			{
				Items.Add(item);
			}
			SelectedItem = Value.SelectedValue;
		}

	}

}
