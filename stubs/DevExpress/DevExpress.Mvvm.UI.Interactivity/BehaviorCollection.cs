// Stand-in for the DevExpress type DevExpress.Mvvm.UI.Interactivity.BehaviorCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.Specialized;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>The behaviours of one element; adding one attaches it, removing one detaches it.</summary>
    public class BehaviorCollection : FreezableCollection<Behavior>
    {
        internal DependencyObject Owner { get; set; }

        public BehaviorCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (Behavior behavior in e.OldItems)
                    behavior.Detach();
            if (e.NewItems != null && Owner != null)
                foreach (Behavior behavior in e.NewItems)
                    behavior.Attach(Owner);
        }

        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection();
        }
    }
}
