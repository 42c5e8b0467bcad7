/*
 * Dialog that offers to send email notifications now or to view the mailing list. Send and View
 * both close it with OK, so callers read Send to tell them apart.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    internal partial class MailingApplyFilterForm : BaseForm {
        /// <summary>
        /// Becomes true only in the Send button's click handler.
        /// </summary>
        private bool send;

        public MailingApplyFilterForm() {
            InitializeComponent();
        }

        public bool Send {
            get { return send; }
        }

        private void sendSimpleButton_Click(object sender, EventArgs e) {
            send = true;
        }
    }
}
