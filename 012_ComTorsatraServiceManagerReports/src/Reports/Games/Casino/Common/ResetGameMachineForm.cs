/*
 * Confirmation dialog for resetting machines: callers set WarningText and an optional OnReset
 * callback, and pressing Reset runs the callback before closing, while Cancel only closes.
 */
using System;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    public partial class ResetGameMachineForm : BaseForm
    {
        public SimpleHandler OnReset;

        public ResetGameMachineForm()
        {
            InitializeComponent();
        }

        public string WarningText
        { 
            set { warningLabel.Text = value; }
        }

        private void resetBtn_Click(object sender, EventArgs e)
        {
            // Without a handler the dialog still closes, so Reset then behaves like Cancel.
            if (OnReset != null)
            {
                OnReset.Invoke();
            }
            Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
