// ReSharper disable once CheckNamespace
namespace Com.Torsatra.ServiceManager.Utils
{
    public class OrderByFirstItem<T>
    {
        private readonly T firstItem;

        public OrderByFirstItem(T firstItem)
        {
            this.firstItem = firstItem;
        }

        public int Order(T item)
        {
            // Gives 0 for an item equal to the stored one and 1 otherwise, so sorting by it puts
            // that item first; a null item throws.
            return !item.Equals(this.firstItem) ? 1 : 0;
        }
    }
}
