/*
 * View model for one named field with a toggleable required flag. Its validation reports a problem
 * only when the field is marked required while its verification is disabled.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.View
{
    public class FieldViewModel : BaseValidateViewModel
    {
        private readonly bool isEnabled;
        private bool isRequired;

        public FieldViewModel(string name, bool isEnabled, bool isRequired)
        {
            this.isEnabled = isEnabled;
            this.Name = name;
            this.IsRequired = isRequired;
        }

        public string Name { get; }

        public bool IsRequired
        {
            get => isRequired;
            set => SetPropertyValue(ref isRequired, value);
        }

        /// <summary>
        /// Only IsRequired is checked. For example, with isEnabled false and IsRequired true, it
        /// yields one Information-level message that names the field twice. Every other
        /// combination, or any other property name, yields nothing, so the flag is never blocked.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(IsRequired) && IsRequired && !isEnabled)
            {
                string message = $"{Name} verification disabled. Check will not be performed.\n" +
                                 $"Use Registration settings to enable {Name} verification.";

                yield return new ValidationError(ErrorType.Information, message);
            }
        }
    }
}
