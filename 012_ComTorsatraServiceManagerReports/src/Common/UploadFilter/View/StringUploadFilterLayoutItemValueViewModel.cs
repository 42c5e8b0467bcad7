using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.String;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.View
{
    /// <summary>
    /// Upload filter of a text field: a single value is typed, a list is uploaded.
    /// </summary>
    public class StringUploadFilterLayoutItemValueViewModel : UploadFilterLayoutItemValueViewModel
    {
        public StringUploadFilterLayoutItemValueViewModel(UploadFilterDataService uploadFilterDataService, ValidityData validityData, DescWrapper propDesc, string caption)
            : base(new StringLayoutItemValueViewModel(validityData, propDesc), uploadFilterDataService, validityData, caption)
        {
        }
    }
}
