/*
 * Concrete BaseMultiSelector whose public constructor passes every key of the dictionary as the
 * selected ids. Clone uses a private copy constructor, so the copy is again a MultiSelector.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class MultiSelector<T, V> : BaseMultiSelector<T, V>
    {
        private MultiSelector(MultiSelector<T, V> selector) : base(selector)
        {
        }

        public MultiSelector(IReadOnlyDictionary<T, V> dictionary) : this(dictionary, dictionary.Keys.ToList())
        {
        }

        private MultiSelector(IReadOnlyDictionary<T, V> dictionary, IReadOnlyList<T> selectedIds) : base(
            dictionary, selectedIds)
        {
        }

        public override object Clone()
        {
            return new MultiSelector<T, V>(this);
        }
    }
}
