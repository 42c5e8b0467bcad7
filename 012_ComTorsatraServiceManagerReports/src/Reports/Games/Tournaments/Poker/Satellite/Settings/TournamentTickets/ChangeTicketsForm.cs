/*
 * Shows a small dialog where the user picks a money type. The Change button reports the choice
 * through the Save delegate, and OnSave later closes the dialog or re-enables the button,
 * depending on the result of the asynchronous call.
 */
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    public partial class ChangeTicketsForm : UIComponents.BaseUIC.BaseForm
    {
        public enum MoneyType
        {
            TM,
            CASH
        }

        public Action<MoneyType> Save;
        private IContainer components;

        public ChangeTicketsForm()
        {
            InitializeComponent();
        }

        public void AddMoneyTypes(IReadOnlyDictionary<MoneyType, string> items)
        {
            ComboHelper.AddComboDictionaryItems(items, moneyTypesComboBoxEdit);
            // With one option there is nothing to choose, so the combo is made read-only.
            moneyTypesComboBoxEdit.ReadOnly = items.Count == 1;
        }

        private void EnableSave(bool enable)
        {
            changeButton.Enabled = enable;
        }

        public void OnSave(bool isLoaded)
        {
            // The asynchronous result can arrive after the form was closed, so the update is
            // skipped then.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            // Invoke runs the close or re-enable on the form's UI thread, since the result comes
            // from an asynchronous service callback.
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
            }));
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The button is disabled before Save starts, so repeated clicks cannot send a second
            // request; OnSave re-enables it on failure.
            EnableSave(false);

            if (Save != null)
            {
                Save(SelectedMoneyType);
            }
        }

        private MoneyType SelectedMoneyType
        {
            get { return moneyTypesComboBoxEdit.GetSelectedKey<MoneyType>(); }
        }
    }
}
