/*
 * Wraps an ICollectionItem so it is shown by its description and read back as T.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class CollectionItem<T>
    {
        private readonly ICollectionItem item;

        public CollectionItem(ICollectionItem item)
        {
            this.item = item;
        }

        /// <summary>
        /// The cast throws InvalidCastException when the wrapped item is not a T.
        /// </summary>
        public T Item => (T) item;
        public BLBaseGUID Guid => item.Guid;
        public override string ToString()
        {
            return item.GetDescription();
        }
    }
}
