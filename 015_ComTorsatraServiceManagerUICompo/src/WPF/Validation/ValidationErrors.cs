/*
 * Groups one or more ValidationError entries into an observable Errors collection. It sets an
 * overall ErrorType that is Warning only when every entry is a warning.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using DevExpress.Mvvm.Native;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Validation
{
    public class ValidationErrors : BaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Requires at least one entry; null throws ArgumentNullException and an empty list throws
        /// TorsatraException.
        /// </summary>
        public ValidationErrors(IReadOnlyList<ValidationError> errors)
        {
            if (errors == null)
            {
                throw new ArgumentNullException(nameof(errors));
            }

            if (!errors.Any())
            {
                throw new TorsatraException("errors cant be empty");
            }

            // Entries [Warning, Warning] give Warning, and [Warning, Error] give Error.
            ErrorType = errors.All(error => error.ErrorType == ErrorType.Warning)
                    ? ErrorType.Warning
                    : ErrorType.Error;

            // The entries are copied, so later changes to the input list do not show in Errors.
            Errors = new ObservableCollection<ValidationError>(errors);
        }

        #endregion

        #region Properties

        public ErrorType ErrorType { get; }
        public ObservableCollection<ValidationError> Errors { get; }

        #endregion
    }
}
