// Stand-in for the DevExpress type DevExpress.Utils.CollectionChangedEventArgs<T> (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Utils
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
