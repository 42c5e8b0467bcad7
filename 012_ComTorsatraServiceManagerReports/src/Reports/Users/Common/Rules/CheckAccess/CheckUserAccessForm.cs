/*
 * Lets an operator test access rules for a user type, login and IP through a CheckAccessBean that
 * loads and checks in the background. Choosing a user type clears both lists and asks the bean for
 * that type's rules. OnLoad then fills the checked list with every rule checked and enables Check.
 * Pressing Check copies each item's check state into its rule's Selection before calling the bean,
 * and OnCheck lists one line per result. The bean's callbacks reach the controls through Invoke,
 * and Check stays disabled between a request and its answer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.CheckAccess
{
    /// <summary>
    /// Checks whether a user of a chosen type, login and IP passes the selected access rules:
    /// choosing the user type loads its rules, Check sends the selected ones and lists each rule's
    /// result.
    /// </summary>
    internal class CheckUserAccessForm : BaseForm
    {
        private readonly CheckAccessBean bean;

        private ComboBoxEdit userTypeComboBoxEdit;
        private TextEdit loginTextEdit;
        private TextEdit ipTextEdit;
        private CheckedListBoxControl rulesCheckedListBoxControl;
        private ListBoxControl resultsListBoxControl;
        private SimpleButton checkSimpleButton;
        private SimpleButton closeSimpleButton;

        public CheckUserAccessForm(CheckAccessBean bean)
        {
            this.bean = bean;
            InitializeComponent();
            bean.OnLoad = OnLoad;
            bean.OnCheck = OnCheck;
            // Items are added with none selected, so a user type must be chosen before any rules
            // load.
            ComboHelper.AddComboDictionaryItemsWithoutSelection(bean.UserTypes, userTypeComboBoxEdit);
            checkSimpleButton.Enabled = false;
        }

        /// <summary>
        /// The rules of the newly chosen user type replace the list; Check waits for them.
        /// </summary>
        private void userTypeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabled first, so Check cannot run against the old rules while the new type's rules
            // load.
            checkSimpleButton.Enabled = false;
            rulesCheckedListBoxControl.Items.Clear();
            resultsListBoxControl.Items.Clear();
            bean.SelectUser(userTypeComboBoxEdit.GetSelectedKey<BLBaseGUID>());
        }

        private void OnLoad(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (!isLoaded)
                {
                    return;
                }
                foreach (var rule in bean.AccessRuleForChecks)
                {
                    // Every rule starts selected, both in the rule object and in the list item's
                    // check state.
                    rule.Selection = true;
                    rulesCheckedListBoxControl.Items.Add(new CheckedListBoxItem(rule, rule.RuleName, CheckState.Checked));
                }
                checkSimpleButton.Enabled = true;
            }));
        }

        private void checkSimpleButton_Click(object sender, EventArgs e)
        {
            // The list's check states decide the selection. They are written back into the rule
            // objects the bean supplied, because Check passes only the type, login and IP.
            foreach (var item in rulesCheckedListBoxControl.Items)
            {
                ((BLAccessRuleForCheck)item.Value).Selection = item.CheckState == CheckState.Checked;
            }
            checkSimpleButton.Enabled = false;
            resultsListBoxControl.Items.Clear();
            bean.Check(userTypeComboBoxEdit.GetSelectedKey<BLBaseGUID>(), loginTextEdit.Text, ipTextEdit.Text);
        }

        private void OnCheck(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Re-enabled whether or not the check succeeded. After a failure the results list
                // stays empty, since the click cleared it.
                checkSimpleButton.Enabled = true;
                if (!isLoaded)
                {
                    return;
                }
                // For example "Office only: denied".
                foreach (var result in bean.UserAccessRuleCheckResults)
                {
                    resultsListBoxControl.Items.Add(result.RuleName + ": " + (result.Allowed ? "allowed" : "denied"));
                }
            }));
        }

        private void InitializeComponent()
        {
            userTypeComboBoxEdit = new ComboBoxEdit();
            loginTextEdit = new TextEdit();
            ipTextEdit = new TextEdit();
            rulesCheckedListBoxControl = new CheckedListBoxControl();
            resultsListBoxControl = new ListBoxControl();
            checkSimpleButton = new SimpleButton();
            closeSimpleButton = new SimpleButton();
            var userTypeLabelControl = new LabelControl { Text = "User type", Location = new Point(12, 15) };
            var loginLabelControl = new LabelControl { Text = "Login", Location = new Point(12, 41) };
            var ipLabelControl = new LabelControl { Text = "IP", Location = new Point(12, 67) };
            SuspendLayout();
            userTypeComboBoxEdit.Location = new Point(90, 12);
            userTypeComboBoxEdit.Size = new Size(250, 20);
            userTypeComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            userTypeComboBoxEdit.SelectedIndexChanged += userTypeComboBoxEdit_SelectedIndexChanged;
            loginTextEdit.Location = new Point(90, 38);
            loginTextEdit.Size = new Size(250, 20);
            ipTextEdit.Location = new Point(90, 64);
            ipTextEdit.Size = new Size(250, 20);
            rulesCheckedListBoxControl.Location = new Point(12, 94);
            rulesCheckedListBoxControl.Size = new Size(328, 150);
            resultsListBoxControl.Location = new Point(12, 254);
            resultsListBoxControl.Size = new Size(328, 100);
            checkSimpleButton.Location = new Point(184, 364);
            checkSimpleButton.Size = new Size(75, 23);
            checkSimpleButton.Text = "Check";
            checkSimpleButton.Click += checkSimpleButton_Click;
            closeSimpleButton.DialogResult = DialogResult.Cancel;
            closeSimpleButton.Location = new Point(265, 364);
            closeSimpleButton.Size = new Size(75, 23);
            closeSimpleButton.Text = "Close";
            CancelButton = closeSimpleButton;
            ClientSize = new Size(352, 399);
            Controls.AddRange(new Control[]
            {
                userTypeLabelControl, userTypeComboBoxEdit, loginLabelControl, loginTextEdit, ipLabelControl, ipTextEdit,
                rulesCheckedListBoxControl, resultsListBoxControl, checkSimpleButton, closeSimpleButton
            });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Text = "Check user access";
            ResumeLayout(false);
        }
    }
}
