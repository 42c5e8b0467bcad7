/*
 * Holds the 1-based number of the first invalid item from a list read, with 0 meaning none. It
 * reports that number as a single validation error until Clear, or a new number of 0, resets it.
 * The validated value is ignored, and only the stored number decides the outcome.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.View
{
    /// <summary>
    /// Fails while a read filter list has an invalid item, naming its 1-based number.
    /// </summary>
    public class FirstInvalidItemNumberValidationRule : IValidationRule
    {
        private int firstInvalidItemNumber;

        public bool IsValid => firstInvalidItemNumber == 0;

        public void SetFirstInvalidItemNumber(int number)
        {
            firstInvalidItemNumber = number;
        }

        public void Clear()
        {
            firstInvalidItemNumber = 0;
        }

        public IEnumerable<ValidationError> Validate(object value)
        {
            if (!IsValid)
            {
                yield return new ValidationError($"Item {firstInvalidItemNumber} of the list is invalid.");
            }
        }
    }
}
