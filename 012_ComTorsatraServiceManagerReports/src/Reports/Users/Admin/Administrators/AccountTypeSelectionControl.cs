/*
 * Lets the user choose between a system administrator account and a faces administrator account.
 * In faces mode the user also checks allowed faces in a grouped checked combo box. SetFaces must
 * run before the selection is read, because it adds the two radio items and chooses the initial
 * account type. SetValidationProvider attaches the required-faces rule to the combo box. Every
 * change of account type or of the checked faces re-runs validation through the stored provider,
 * and GetFaces returns null for a system account or the checked faces otherwise.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
    internal partial class AccountTypeSelectionControl : UserControl
    {
        /// <summary>
        /// The enum values are stored as the radio items' values, and SelectedAccountType casts
        /// EditValue back to this type.
        /// </summary>
        private enum AccountType
        {
            System,
            Faces,
        }

        public AccountTypeSelectionControl()
        {
            InitializeComponent();
        }

        public void SetValidationProvider( DXValidationProvider validationProvider )
        {
            // Keeps the provider so that ValidateThis can use it later; before this call,
            // validation is skipped.
            dxValidationProvider = validationProvider;
            // Wraps the required-faces rule in EnabledControlValidationRuleDecorator before
            // attaching it to the faces combo box.
            dxValidationProvider.SetValidationRule( faceCheckedComboBoxEdit,
                new EnabledControlValidationRuleDecorator( new RequiredFacesValidationRule() ) );
        }

        public void SetFaces( IReadOnlyDictionary<string, IReadOnlyList<string>> facesByDomains, string[] adminFaces )
        {
            faceCheckedComboBoxEdit.AddItems( facesByDomains );

            // Clearing first keeps repeated calls from adding the two options twice.
            accountTypeRadioGroup.Properties.Items.Clear();
            accountTypeRadioGroup.Properties.Items.AddRange( new[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem( AccountType.System, "System administrator" ),
                new DevExpress.XtraEditors.Controls.RadioGroupItem( AccountType.Faces, "Faces administrator" )
            } );

            // A null or empty array selects System. For example, ["A", "B"] selects Faces and
            // checks A and B.
            var existingAccount = adminFaces != null && adminFaces.Any();
            if ( !existingAccount )
            {
                SelectedAccountType = AccountType.System;
                return;
            }

            SelectedAccountType = AccountType.Faces;
            Faces = adminFaces;
        }

        private IReadOnlyList<string> Faces
        {
            get => faceCheckedComboBoxEdit.GetSelectedItems<string>();
            set => faceCheckedComboBoxEdit.SetSelectedItems( value );
        }

        public string[] GetFaces()
        {
            switch ( SelectedAccountType )
            {
                case AccountType.Faces:
                    // Copies the checked faces into a new array.
                    return Faces.ToArray();
                case AccountType.System:
                    // A system account returns null, not an empty array.
                    return null;
                default:
                    throw new InvalidOperationException( "Incorrect account type: " + SelectedAccountType );
            }
        }

        private AccountType SelectedAccountType
        {
            get => (AccountType)accountTypeRadioGroup.EditValue;
            set
            {
                // Writes EditValue first, so the update that follows reads the new type when it
                // switches the combo box on or off.
                accountTypeRadioGroup.EditValue = value;
                UpdateFacesControlsAccountTypeChange();
            }
        }

        private void UpdateFacesControlsAccountTypeChange()
        {
            switch ( SelectedAccountType )
            {
                case AccountType.System:
                    // Disabling the combo box in system mode leaves any checked faces in place,
                    // but GetFaces ignores them.
                    faceCheckedComboBoxEdit.Enabled = false;
                    break;
                case AccountType.Faces:
                    faceCheckedComboBoxEdit.Enabled = true;
                    break;
                default:
                    // Any other value leaves the enabled state as it is, but validation still
                    // runs.
                    break;
            }
            ValidateThis();
        }

        private void accountTypeRadioGroup_SelectedIndexChanged( object sender, EventArgs e )
        {
            UpdateFacesControlsAccountTypeChange();
        }

        private void faceCheckedComboBoxEdit_EditValueChanged( object sender, EventArgs e )
        {
            ValidateThis();
        }

        private void ValidateThis()
        {
            // Does nothing until SetValidationProvider has run.
            dxValidationProvider?.Validate( this );
        }
    }
}
