/*
 * Shared base for multi-selector value view models. Init turns the selector's dictionary into key
 * and text items and records the selected ids, which subclasses use both to seed their selection
 * and as the baseline for change events.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.MultiSelector
{

	public abstract class BaseMultiSelectorLayoutItemValueViewModel<T> : ValueLayoutItemValueViewModel<T>
			where T : IMultiSelector
	{

		protected BaseMultiSelectorLayoutItemValueViewModel()
		{
			Items = new ObservableCollection<ItemViewModel<object>>();
		}

		public ObservableCollection<ItemViewModel<object>> Items { get; }

		protected System.Collections.Generic.IReadOnlyList<object> InitialSelectedItems { get; private set; }

		/// <summary>
		/// Rebuilds the choices from the selector's dictionary and keeps its selected ids as the
		/// initial selection.
		/// </summary>
		protected override void Init(T value)
		{
			Items.Clear();
			foreach (DictionaryEntry pair in value.Dictionary)
			{
				// Each entry's value is shown through ToString, so a null dictionary value throws.
				Items.Add(new ItemViewModel<object>(pair.Key, pair.Value.ToString()));
			}
			InitialSelectedItems = value.GetSelectedIds().Cast<object>().ToList();
		}

	}

}
