/*
 * Represents one editable value with a verified flag, an input mask and a command that toggles
 * verification after confirmation. Changing the value, or a parent such as the address editor
 * calling OnValueChanged, clears the flag and enables verifying again. As a result, a changed
 * value never keeps an earlier verification.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
    public class VerifiableFieldViewModel : BaseValidateViewModel
    {
        public VerifiableFieldViewModel(string name, string value, bool isVerified, string mask)
        {
            this.name = name;
            // Value is set before the flags because its setter calls OnValueChanged; the next two
            // lines then restore the flags passed in. Reversing the order would lose the loaded
            // verified state.
            Value = value;
            Mask = mask;
            IsVerified = isVerified;
            // A field loaded as verified starts with verifying disabled, and only a value change
            // enables it.
            IsVerifyEnabled = !isVerified;
            VerifyCommand = new DelegateCommand(Verify);
        }

        public string Value
        {
            get => value;
            set
            {
                if (SetPropertyValue(ref this.value, value))
                {
                    OnValueChanged();
                }
            }
        }

        public string Mask { get; }

        public bool IsVerified
        {
            get => isVerified;
            set => SetPropertyValue(ref isVerified, value);
        }

        public bool IsVerifyEnabled
        {
            get => isVerifyEnabled;
            set => SetPropertyValue(ref isVerifyEnabled, value);
        }

        public DelegateCommand VerifyCommand { get; }

        public void OnValueChanged()
        {
            IsVerified = false;
            IsVerifyEnabled = true;
        }

        /// <summary>
        /// Marking the field as verified requires a Yes answer to a question that names the field;
        /// unmarking needs no confirmation. Verify never changes IsVerifyEnabled.
        /// </summary>
        private void Verify()
        {
            if (IsVerified == false)
            {
                if (MessageHelper.ShowQuestionMessage($"Mark {name} as verified?") != System.Windows.Forms.DialogResult.Yes)
                {
                    // The flag has not changed, but raising the notification makes bound controls
                    // re-read false and undo a toggle the view may already be showing.
                    OnPropertyChanged(nameof(IsVerified));
                    return;
                }

                IsVerified = true;
            }
            else
            {
                IsVerified = false;
            }
        }

        private readonly string name;
        private string value;
        private bool isVerified;
        private bool isVerifyEnabled;
    }
}
