using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter of boolean values to visibilities.
    /// Visible == true, collapsed == false.
    /// Use OR aggregation logic.
    /// </summary>
    public class MultiBooleanOrToVisibilityConverter : BaseMultiBooleanToVisibilityConverter
    {
        protected override bool Aggregate(IEnumerable<bool> values)
        {
            // An empty values array gives false for OR.
            return values.Any(item => item);
        }
    }
}
