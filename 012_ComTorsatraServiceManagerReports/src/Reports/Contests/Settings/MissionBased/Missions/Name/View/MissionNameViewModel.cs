/*
 * Edits one language's mission name and description. Setting Name also updates the base IsFilled
 * flag. Validation reports an empty or whitespace-only name, but only while the base class allows
 * validation, and the summary error is labelled with the mission name field.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name.View
{
    internal class MissionNameViewModel : LocalizedContentViewModel
    {
        #region Fields

        private string name;
        private string description;
        #endregion

        #region Public Properties

        public string Name
        {
            get => name;
            set
            {
                // IsFilled is recomputed only when the stored value actually changes, so assigning
                // the same name again leaves it as is.
                if (SetPropertyValue(ref name, value))
                {
                    // Null or empty clears IsFilled; any other text, including spaces only, sets
                    // it.
                    IsFilled = !string.IsNullOrEmpty(value);
                }
            }
        }

        public string Description
        {
            get => description;
            set => SetPropertyValue(ref description, value);
        }

        #endregion
        #region ControlledViewModel Member Members

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // When the base class reports CanValidate as false, no errors are produced for any
            // property.
            if (!CanValidate)
            {
                yield break;
            }

            // Uses the whitespace test, the same one MissionName's Name setter applies.
            if (propertyName == nameof(Name) && string.IsNullOrWhiteSpace(name))
            {
                yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
            }
        }

        /// <summary>
        /// Always yields exactly one entry, built by the base GetSummaryValidationError from the
        /// field label.
        /// </summary>
        protected override IEnumerable<ValidationError> GetSummaryValidationErrors()
        {
            yield return GetSummaryValidationError("The Mission name field");
        }

        #endregion
    }
}
