/*
 * Shared base for grouped selectors that holds the top-level items and a filter mask cleared by a
 * command. It also exposes two flags derived from the derived class's item count once
 * UpdateVisibleSearchBoxProperty is called.
 */
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector
{
	public abstract class GroupedSelectorViewModel<TTreeItem> : BaseValidateViewModel, IGroupedSelectorViewModel where TTreeItem : BaseTreeItemViewModel
	{
		private const int THRESHOLD_COUNT = 10;
		private const int MAX_VISIBLE_ITEMS = 18;

		private string filterMask;
		private bool expandedAll;

		protected GroupedSelectorViewModel()
		{
			Items = new ObservableCollection<TTreeItem>();
			ClearFilterCommand = new DelegateCommand(ClearFilter);
		}

		public DelegateCommand ClearFilterCommand { get; }

		public ObservableCollection<TTreeItem> Items { get; }

		public string FilterMask
		{
			get
			{
				return filterMask;
			}
			set
			{
				SetPropertyValue(ref filterMask, value);
			}
		}


		/// <summary>
		/// The box shows from 10 counted items up, e.g. a count of 9 hides it and 10 shows it.
		/// </summary>
		public bool IsVisibleSearchBox => GetItemsCount() >= THRESHOLD_COUNT;

		public bool ExpandedAll
		{
			get { return expandedAll; }
			private set
			{
				SetPropertyValue(ref expandedAll, value);
			}
		}

		private void ClearFilter()
		{
			FilterMask = null;
		}
		protected void UpdateVisibleSearchBoxProperty()
		{
			// Everything starts expanded for up to 18 counted items; 19 or more start collapsed.
			// IsVisibleSearchBox is raised here because it is computed and has no setter to
			// notify.
			ExpandedAll = GetItemsCount() <= MAX_VISIBLE_ITEMS;
			OnPropertyChanged(nameof(IsVisibleSearchBox));
		}

		protected abstract int GetItemsCount();
	}
}
