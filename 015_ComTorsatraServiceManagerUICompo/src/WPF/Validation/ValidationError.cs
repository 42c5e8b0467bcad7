/*
 * Read-only validation message with a severity, a required error object, and flags for read-only
 * display and server origin.
 */
using System;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Validation
{
    public class ValidationError : BaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Shortcut constructor with severity Error and ShowReadonly false.
        /// </summary>
        public ValidationError(object error, bool isServerError = false)
            : this(ErrorType.Error, error,false, isServerError)
        {
        }

        public ValidationError(ErrorType errorType, object error, bool showReadonly = false, bool isServerError = false)
        {
            ErrorType = errorType;
            // A null error throws ArgumentNullException.
            Error = error ?? throw new ArgumentNullException(nameof(error));
            ShowReadonly = showReadonly;
            IsServerError = isServerError;
        }

        #endregion

        public ErrorType ErrorType { get; }

        public object Error { get; }

        public bool ShowReadonly { get;}

        public bool IsServerError { get; }
    }
}
