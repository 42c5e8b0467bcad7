/*
 * Ranks an item by its index in the given array and gives unlisted items the array length, so they
 * sort after all listed ones.
 */
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Utils
{
    public class SorterByCollection<T>
    {
        private readonly T[] items;

        public SorterByCollection(T[] items)
        {
            this.items = items;
        }

        public int OrderBy(T item)
        {
            if (!this.items.Contains(item))
            {
                return this.items.Length;
            }

            return Array.IndexOf(this.items, item);
        }
    }
}
