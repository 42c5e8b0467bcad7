/*
 * Holds a password and its display mask for editing, and fills the password from the supplied
 * service when the generate command runs. Load copies the bean's general-settings read-only flag.
 * Validation reports an empty or whitespace password only while AllowValidation is set, so the
 * owning view model controls when the error can show.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password
{
    internal class PasswordEditViewModel : BaseValidateViewModel
    {
        private readonly PasswordService service;
        private string password;
        private string passwordMask;

        /// <summary>
        /// The chained private constructor creates the command first, and this constructor then
        /// supplies the service that the command depends on, together with the mask taken from that
        /// service.
        /// </summary>
        public PasswordEditViewModel(PasswordService service, bool isVisiblePassword = true) : this()
        {
            this.service = service;
            IsVisiblePassword = isVisiblePassword;
            PasswordMask = service.PasswordMask;
        }

        /// <summary>
        /// Only reached through the public constructor, which is where the service used by
        /// GenerateNewPassword is assigned.
        /// </summary>
        private PasswordEditViewModel()
        {
            GeneratePasswordCommand = new DelegateCommand(GenerateNewPassword);
        }

        public bool IsVisiblePassword { get; set; }

        public string PasswordMask
        {
            get => passwordMask;
            set => SetPropertyValue(ref passwordMask, value);
        }

        public string Password
        {
            get => password;
            set => SetPropertyValue(ref password, value);
        }

        public bool AllowValidation { get; set; }

        public ICommand GeneratePasswordCommand { get; }

        public bool IsSimpleFontSize { get; set; }

        public void Load(TournamentSettingsBean bean)
        {
            IsReadOnly = bean.IsGeneralSettingsReadOnly;
        }

        private void GenerateNewPassword()
        {
            // Setting through the property raises change notification, so a generated value shows
            // up in the bound field.
            Password = service.GeneratePassword();
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // All three conditions must hold: with AllowValidation false, even an empty password
            // produces no error.
            if (AllowValidation && propertyName == nameof(Password) && string.IsNullOrWhiteSpace(Password))
            {
                yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
            }
        }
    }
}
