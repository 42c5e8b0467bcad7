/*
 * Abstract base for toolbar grid view models. It adds a CopyItems list, an EnableExport flag and
 * an asynchronous CopyItemCommand that takes an item id of type N. CopyItem asks for confirmation
 * only when Items already has entries, then hands the work to the derived CopyItemCore.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ToolbarGrid
{
    public abstract class ToolbarGridViewModel<T, V, N> : MultiSelectionViewModel<T> where T : BaseViewModel
        where V : ItemViewModel<N>
    {
        private bool enableExport;
        private ObservableCollection<V> copyItems;

        protected ToolbarGridViewModel(DialogService dialogService)
        {
            DialogService = dialogService;
            CopyItemCommand = new AsyncCommand<N>(CopyItem);
        }

        protected DialogService DialogService { get; }

        public IDelegateCommand CopyItemCommand { get; }

        public ObservableCollection<V> CopyItems
        {
            get => copyItems;
            set => SetPropertyValue(ref copyItems, value);
        }

        public bool EnableExport
        {
            get => enableExport;
            set => SetPropertyValue(ref enableExport, value);
        }

        private async Task CopyItem(N itemId)
        {
            // When Items is empty the question is skipped; when the user declines, nothing is
            // copied.
            if (Items.Any() && !DialogService.ShowQuestionMessage(Resources.DATA_WILL_BE_REPLACED_WITH_NEW_ONES_QUESTION))
            {
                return;
            }
            
            await CopyItemCore(itemId);
        }

        protected abstract Task CopyItemCore(N item);
    }
}
