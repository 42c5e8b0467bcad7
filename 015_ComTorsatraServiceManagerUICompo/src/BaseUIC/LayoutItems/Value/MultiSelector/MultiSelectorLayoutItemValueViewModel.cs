/*
 * Multi-selector value view model that binds raw ids. Init seeds SelectedIds from the initial ids,
 * each change is reported against that baseline, and Update writes the ids back. The generic
 * constructor is protected, so instances come from subclasses such as the non-generic
 * IMultiSelector one.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.MultiSelector
{
	public class MultiSelectorLayoutItemValueViewModel : MultiSelectorLayoutItemValueViewModel<IMultiSelector>
	{

	}

	public class MultiSelectorLayoutItemValueViewModel<T> : BaseMultiSelectorLayoutItemValueViewModel<T>
		where T : IMultiSelector
	{

		private IReadOnlyList<object> selectedIds;


		protected MultiSelectorLayoutItemValueViewModel()
		{
		}


		public IReadOnlyList<object> SelectedIds
		{
			get { return selectedIds; }
			set
			{
				if (SetPropertyValue(ref selectedIds, value))
				{
					RaiseValueChangedEvent(value, InitialSelectedItems);
				}
			}
		}


		protected override void Init(T value)
		{
			base.Init(value);
			SelectedIds = InitialSelectedItems;
		}

		protected override void Update(T value)
		{
			// Writes the chosen ids back into the selector that was passed in.
			value.SetSelectedIds(SelectedIds);
		}

	}

}
