// Stand-in for the DevExpress type DevExpress.Mvvm.Native.LinqExtensions (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Mvvm.Native
{
    /// <summary>Helpers over sequences.</summary>
    public static class LinqExtensions
    {
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }
    }
}
