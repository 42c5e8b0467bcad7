using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// base validation will be used when user want to validate a property (from XAML or directly from code)
    /// </summary>
    public abstract class BaseValidateViewModel : BaseViewModel, INotifyDataErrorInfo
    {
        private static readonly IEqualityComparer<ValidationError> validationErrorEqualityComparer;

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        private readonly IDictionary<string, ValidationErrors> errorsByPropertyName = new Dictionary<string, ValidationErrors>();
        private readonly IDictionary<string, IReadOnlyList<IValidationRule>> validationRules = new Dictionary<string, IReadOnlyList<IValidationRule>>();

        protected BaseValidateViewModel()
        {
            // This goes through the validating SetPropertyValue override, so ValidateProperty
            // overrides already run here, before any derived constructor body.
            IsValid = true;
        }

        static BaseValidateViewModel()
        {
            validationErrorEqualityComparer = new ValidationErrorEqualityComparer();
        }

        private void OnErrorsChanged([CallerMemberName] string propertyName = null)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// shows if there is any error occur validation or not.
        /// true = no error
        /// false = error available
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            private set { SetPropertyValue(ref _isValid, value); }
        }
        private bool _isValid;

        /// <summary>
        /// Validation only runs when the value actually changed; assigning an equal value keeps the
        /// existing errors.
        /// </summary>
        protected override bool SetPropertyValue<T>(ref T currentValue, T value, [CallerMemberName] string propertyName = null)
        {
            if (base.SetPropertyValue(ref currentValue, value, propertyName) == false) return false;

            Validate(propertyName, value, this);
            return true;
        }

        /// <summary>
        /// Yields the stored ValidationErrors object as one element, not the individual errors. A
        /// null name, used for object-level errors, yields nothing.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (propertyName == null) yield break;

            if (errorsByPropertyName.TryGetValue(propertyName, out var errors))
            {
                yield return errors;
            }
        }

        /// <summary>
        /// shows new error exists or not
        /// true = new error available
        /// false = no new error
        /// </summary>
        public bool HasErrors
        {
            // An entry exists only while a property has at least one error. This property raises
            // no change notification.
            get { return errorsByPropertyName.Any(); }
        }

        /// <summary>
        /// shows critical error exists
        /// true = there is an error inside validator
        /// false = no new critical error occur
        /// </summary>
        public bool HasCriticalErrors
        {
            get
            {
                // Only ErrorType.Error counts. Other error types are shown but don't make
                // Validate() return false.
                return errorsByPropertyName.Values.Any(errors => errors.ErrorType == ErrorType.Error);
            }
        }

        private void AddErrors(string propertyName, IReadOnlyList<ValidationError> validationErrors)
        {
            // In read-only mode the whole batch is dropped if any error in it has ShowReadonly
            // false, so annotation errors never show there.
            if (IsReadOnly)
            {
                if (validationErrors.Any(error => error.ShowReadonly == false))
                {
                    return;
                }
            }

            // An existing entry is kept as is; later batches in the same pass only raise
            // ErrorsChanged again.
            if (!errorsByPropertyName.ContainsKey(propertyName))
            {
                var uniqueErrors = validationErrors.Distinct(validationErrorEqualityComparer).ToList();
                errorsByPropertyName.Add(propertyName, new ValidationErrors(uniqueErrors));
            }

            OnErrorsChanged(propertyName);
        }

        /// <summary>
        /// clear all errors appeared for currnet property
        /// </summary>
        public void ClearErrors(string propertyName)
        {
            // ErrorsChanged is raised only when an entry was actually removed.
            if (!errorsByPropertyName.ContainsKey(propertyName)) return;
            errorsByPropertyName.Remove(propertyName);
            OnErrorsChanged(propertyName);
        }

        /// <summary>
        /// add number of rules tobe taked care while validating
        /// </summary>
        public void AddValidationRules(string propertyName, params IValidationRule[] validationRules)
        {
            AddValidationRules(propertyName, (IReadOnlyList<IValidationRule>) validationRules);
        }

        /// <summary>
        /// Rules are registered once per property: a second call with the same name throws, since
        /// Dictionary.Add rejects duplicate keys.
        /// </summary>
        public void AddValidationRules(string propertyName, IReadOnlyList<IValidationRule> validationRules)
        {
            if (string.IsNullOrWhiteSpace(propertyName)) throw new ArgumentNullException(nameof(propertyName));
            if (validationRules == null || !validationRules.Any()) throw new ArgumentNullException(nameof(validationRules));

            this.validationRules.Add(propertyName, validationRules);
        }

        /// <summary>
        /// try to validate using DataAnnotaitons within DotNet
        /// this is kind of default validator, if value has any data annotation (and has in built validator) everythings should be good to go
        /// </summary>
        private void ValidateDataAnnotations(string propertyName, object value, object context)
        {
            // propertyName must name a public property of this object, and value must fit its
            // type, otherwise TryValidateProperty throws.
            var validationResults = new List<ValidationResult>();
            var validationContext = new ValidationContext(context) { MemberName = propertyName };
            Validator.TryValidateProperty(value, validationContext, validationResults);
            if (validationResults.Any())
            {
                // Annotation errors get ShowReadonly false, so read-only view models discard them.
                var errors = validationResults.Select(result => new ValidationError(result.ErrorMessage, false)).ToList();
                AddErrors(propertyName, errors);
            }
        }

        /// <summary>
        /// will validate property without DataAnnotation18 and let only our our defined validator whithin the list of 'validationRules'
        /// </summary>
        private void ValidateRules(string propertyName, object value)
        {
            if (!validationRules.ContainsKey(propertyName)) return;
            // All rules run, and their errors are concatenated in registration order.
            var errors = validationRules[propertyName].SelectMany(validationRule => validationRule.Validate(value)).ToList();
            if (errors.Any())
            {
                AddErrors(propertyName, errors);
            }
        }

        private void ValidateCustomErrors(string propertyName)
        {
            var errors = ValidateProperty(propertyName);
            // A null or an empty result from the override both mean no errors.
            if (errors == null) return;

            var errorList = errors.ToList();
            if (!errorList.Any()) return;

            AddErrors(propertyName, errorList);
        }

        /// <summary>
        /// Because AddErrors keeps the first batch stored for a property, this order sets
        /// precedence: annotations, then rules, then custom errors.
        /// </summary>
        private void Validate(string propertyName, object value, object objectContext)
        {
            //clear all errors made for the property before
            ClearErrors(propertyName);
            //validate using DataAnnotations
            ValidateDataAnnotations(propertyName, value, objectContext);
            //validate based on defined rule
            ValidateRules(propertyName, value);
            //validate custom property errors
            ValidateCustomErrors(propertyName);
        }

        /// <summary>
        /// try to validate defined property of child, this method uses reflection to find desired propert, wether value, so DO NOT use it frequently
        /// </summary>
        /// <exception cref="TorsatraException">if cant find given property</exception>
        public void Validate(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }
            // Exact-case lookup over public properties, inherited ones included.
            var property = GetType().GetProperty(propertyName);
            if (property == null)
            {
                throw new TorsatraException("Cant find property: " + propertyName);
            }

            var value = property.GetValue(this);
            Validate(property.Name, value, this);
        }

        /// <summary>
        /// validate all defined childs and their edents if possible
        /// </summary>
        public virtual bool Validate()
        {
            // Every public instance property is read and revalidated, including IsValid and
            // HasErrors. A public indexer would make GetValue throw, since no index is passed.
            var properties = GetProperties(this);

            var validationResult = true;

            foreach (var property in properties)
            {
                var propName = property.Name;

                var value = property.GetValue(this);
                Validate(propName, value, this);
                // Nested view models are validated recursively with no visited set, so the object
                // graph must not contain cycles.
                var valueValidationResult = ValidatePropertyValue(value);

                if (valueValidationResult == false)
                {
                    validationResult = false;
                }
            }

            // Fails when any nested view model failed or this one holds an ErrorType.Error entry;
            // other error types still pass.
            IsValid = validationResult && HasCriticalErrors == false;

            return IsValid;
        }

        private static bool ValidatePropertyValue(object value)
        {
            // BaseValidateViewModel must be tested before BaseViewModel, since it derives from it.
            if (value is BaseValidateViewModel baseValidateViewModel)
            {
                return baseValidateViewModel.Validate();
            }

            // IEnumerable covariance lets a collection of any derived view model type match here.
            if (value is IEnumerable<BaseValidateViewModel> baseValidateViewModels)
            {
                return ValidateInnerViewModels(baseValidateViewModels);
            }

            // Plain view models are searched only one level deep, and only for properties that are
            // themselves BaseValidateViewModel.
            if (value is BaseViewModel viewModel)
            {
                return ValidateInnerViewModels(viewModel);
            }

            return true;
        }

        private static bool ValidateInnerViewModels(IEnumerable<BaseValidateViewModel> viewModels)
        {
            var validationResult = true;

            // No early exit, so every child refreshes its errors even after one fails. Null
            // entries are skipped.
            foreach (var viewModel in viewModels)
            {
                if (viewModel != null && viewModel.Validate() == false)
                {
                    validationResult = false;
                }
            }

            return validationResult;
        }

        private static bool ValidateInnerViewModels(BaseViewModel viewModel)
        {
            var properties = GetProperties(viewModel);

            var validationResult = true;

            foreach (var property in properties)
            {
                if (property.GetValue(viewModel) is BaseValidateViewModel propertyValidateViewModel && propertyValidateViewModel.Validate() == false)
                {
                    validationResult = false;
                }
            }

            return validationResult;
        }

        protected static PropertyInfo[] GetProperties(BaseViewModel viewModel)
        {
            // Includes inherited public properties. Reflection does not guarantee their order.
            return viewModel.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
        }

        /// <summary>
        /// Override to define custom errors for property
        /// </summary>
        protected virtual IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            return null;
        }

        private class ValidationErrorEqualityComparer : IEqualityComparer<ValidationError>
        {
            /// <summary>
            /// Two errors are equal only when type, text and ShowReadonly all match. Null never
            /// equals anything, not even null. Error must be non-null, or Equals throws.
            /// </summary>
            public bool Equals(ValidationError error1, ValidationError error2)
            {
                if (error1 == null || error2 == null)
                {
                    return false;
                }

                return error1.ErrorType == error2.ErrorType &&
                       error1.Error.Equals(error2.Error) &&
                       error1.ShowReadonly == error2.ShowReadonly;
            }

            public int GetHashCode(ValidationError error)
            {
                return error.GetHashCode();
            }
        }
    }
}
