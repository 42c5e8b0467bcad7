using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter of boolean values to visibilities.
    /// Visible == true, collapsed == false.
    /// Use AND aggregation logic.
    /// </summary>
    internal class MultiBooleanAndToVisibilityConverter : BaseMultiBooleanToVisibilityConverter
    {
        protected override bool Aggregate(IEnumerable<bool> values)
        {
            // An empty values array gives true for AND, so the element is visible unless Inverse
            // is set.
            return values.All(item => item);
        }
    }
}
