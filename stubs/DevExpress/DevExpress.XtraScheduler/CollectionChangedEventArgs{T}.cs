// Stand-in for the DevExpress type DevExpress.XtraScheduler.CollectionChangedEventArgs<T> (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>An element added to or removed from a collection.</summary>
    public class CollectionChangedEventArgs<T> : EventArgs
    {
        public CollectionChangedEventArgs(T element)
        {
            Element = element;
        }

        public T Element { get; }
    }
}
