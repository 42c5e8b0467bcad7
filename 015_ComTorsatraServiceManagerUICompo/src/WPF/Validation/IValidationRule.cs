using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Validation
{
    /// <summary>
    /// A rule of a view model property: the errors of a value, none when it is valid.
    /// </summary>
    public interface IValidationRule
    {
        IEnumerable<ValidationError> Validate(object value);
    }
}
