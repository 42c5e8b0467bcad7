/*
 * Builds the face selector from the faces config. Faces are grouped by domain, and each face
 * string serves as both its key and its display text.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
  public class FaceViewModel : GroupedSingleSelectViewModel<string>
  {
    public FaceViewModel(BLFacesConfig config)
    {
      // ToDictionary throws if a face is listed twice within one domain.
      var domainGroups = config.GroupedFacesCollection
        .ToDictionary(
          domain => domain.Key,
          domain => (IReadOnlyDictionary<string, string>)domain.Value.ToDictionary(face => face));

      Init(domainGroups);
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
      // Only the selected item is checked, and only for being empty.
      if (propertyName == nameof(SelectedItem) && SelectedItem == null)
      {
        yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
      }
    }
  }
}
