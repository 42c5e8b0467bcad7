/*
 * A dialog for choosing whether an agent handles POS payments only for referred players or for
 * players matched by an access rule picked from a combo box. The bean holds the state: the
 * constructor binds the combo box to the bean's access rule view model and registers OnSave as the
 * bean's save callback. Load copies the bean's flag into the radio group. Save writes the flag
 * back, disables the button and calls bean.Save. The save callback then closes the form on success
 * or re-enables Save on failure.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.POS;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
    // ReSharper disable once ClassNeverInstantiated.Global
    internal partial class POSPaymentsSettingsForm : BaseForm
    {
        private readonly POSPaymentsSettingsBean bean;

        private POSPaymentsSettingsForm()
        {
            InitializeComponent();
        }

        public POSPaymentsSettingsForm(POSPaymentsSettingsBean bean) : this()
        {
            this.bean = bean;
            // The bean calls this back with a success flag once its save finishes.
            bean.OnSave = OnSave;

            accessRulesListControl.SetDataContext<AccessRuleItemViewModel>(bean.AccessRuleViewModel, "(none)");
            // Any change of rule in the combo box re-evaluates whether Save may be pressed.
            accessRulesListControl.OnSelectedItemChanged = () => AccessRuleChanged(bean.AccessRuleViewModel.SelectedKey);
        }

        /// <summary>
        /// Index 0 means referred players only; any other index, including -1 for no selection,
        /// reads as false, and setting false selects index 1.
        /// </summary>
        private bool IsForRefferedPlayersOnly
        {
            get => radioGroup.SelectedIndex == 0;
            set => radioGroup.SelectedIndex = value ? 0 : 1;
        }

        private void POSPaymentsSettingsForm_Load(object sender, EventArgs e)
        {
            // Replaces the placeholder title set in the designer with the bean's agent name.
            groupControl.Text = $"POS payments settings for agent {bean.AgentName}";

            //force OnSelectedIndexChanged handler be called
            IsForRefferedPlayersOnly = bean.PaymentsForRefferedPlayersOnly;

            EnableControls();
        }

        private void OnAccesRulesLoad(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
                {
                    if (isLoaded)
                    {
                        EnableSave(true);
                    }
                }
            ));
        }

        /// <summary>
        /// Invoke runs the body on the form's UI thread, so the bean may report the save result
        /// from another thread.
        /// </summary>
        private void OnSave(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
                {
                    if (isLoaded)
                    {
                        Close();
                    }
                    else
                    {
                        EnableSave(true);
                    }
                }
            ));
        }

        private void radioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void EnableControls()
        {
            // The rule picker is only editable when the rule option is selected.
            accessRulesListControl.Enabled = !IsForRefferedPlayersOnly;
            UpdateEditAndSaveEnabled();
        }

        private void AccessRuleChanged(BLBaseGUID accessRuleId)
        {
            UpdateEditAndSaveEnabled();
        }

        private void UpdateEditAndSaveEnabled()
        {
            // Save is allowed in referred-only mode, or in rule mode once a non-null rule is
            // selected; rule mode with "(none)" selected leaves Save disabled.
            EnableSave(IsForRefferedPlayersOnly || bean.AccessRuleViewModel.IsNotNullSelectedItem);
        }

        private void EnableSave(bool enabled)
        {
            saveButton.Enabled = enabled;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            bean.PaymentsForRefferedPlayersOnly = IsForRefferedPlayersOnly;

            // Save stays disabled while the call runs, so it cannot be pressed twice; OnSave
            // re-enables it only if the save fails.
            EnableSave(false);

            bean.Save?.Invoke();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
