using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Numeric;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.View
{
    /// <summary>
    /// Upload filter of a numeric field: a single number is typed, a list is uploaded.
    /// </summary>
    public class NumericUploadFilterLayoutItemValueViewModel : UploadFilterLayoutItemValueViewModel
    {
        public NumericUploadFilterLayoutItemValueViewModel(UploadFilterDataService uploadFilterDataService, ValidityData validityData, DescWrapper propDesc, Type innerType, string caption)
            : base(new NumericLayoutItemValueViewModel(validityData, propDesc, innerType), uploadFilterDataService, validityData, caption)
        {
        }
    }
}
