/*
 * Site picker for a news item, whose validation rejects an empty selection.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.View {
    class NewsFacesViewModel : GroupedMultiSelectViewModel<string> {
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName) {
            // Only SelectedKeys is validated. Other properties yield no errors, and an empty
            // selection yields exactly one error.
            if (propertyName == nameof(SelectedKeys) && !SelectedKeys.Any()) {
                yield return new ValidationError(Resources.SITES_LIST_MUST_BE_NOT_EMPTY);
            }
        }
    }
}
