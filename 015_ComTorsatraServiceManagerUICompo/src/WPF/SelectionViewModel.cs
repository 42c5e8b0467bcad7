using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// base selection viewmodel for the case user select item from existed list must be implemented in single/multi selection case  to change selection any way
    /// </summary>
    public abstract class SelectionViewModel<T> : BaseValidateViewModel 
        where T : BaseViewModel
    {
        private ObservableCollection<T> items;

        /// <summary>
        /// Subscribed here, so a derived CheckCommands override runs on every Items change. Derived
        /// commands are created later, so Items must not change until the derived constructor has
        /// set them.
        /// </summary>
        public SelectionViewModel()
        {
            Items = new ObservableCollection<T>();
            Items.CollectionChanged += OnItemsCollectionChanged;
        }

        public ObservableCollection<T> Items
        {
            get { return items; }
            private set { SetPropertyValue(ref items, value); }
        }

        protected virtual void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CheckCommands();
        }

        protected virtual void CheckCommands()
        {
        }
    }
}
