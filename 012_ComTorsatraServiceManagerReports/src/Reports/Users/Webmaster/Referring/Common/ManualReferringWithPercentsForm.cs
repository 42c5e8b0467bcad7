/*
 * Lets a user refer one account to another within a chosen campaign, while showing per-program
 * revenue percents for the referrer and the referral. The form works through a
 * ManualReferringBean. The constructor subscribes to five bean events, and the Dispose in the
 * designer half detaches them. Each handler uses Invoke to move the work onto the form's own
 * thread. InitForm fills the captions and shows the window. The bean then pushes campaigns,
 * referral checks and percents. The Refer button writes the chosen campaign into the bean, runs
 * its optional Validate, locks the inputs and fires OnReferUser. The outcome comes back as
 * OnReferFinished or OnErrorOccured.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Com.Torsatra.ServiceManager.Reports.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common
{
    partial class ManualReferringWithPercentsForm : BaseForm
    {
        /// <summary>
        /// Supplies every value the form shows and receives the campaign choice; the form only
        /// reacts to its events and never computes referral data itself.
        /// </summary>
        private readonly ManualReferringBean bean;
        /// <summary>
        /// Standard .NET numeric format with group separators, so a percent of 1234.5 shows as
        /// "1,234.50" under an en-US culture.
        /// </summary>
        private const string COLUMN_FORMAT = "N";

        #region Constructor

        /// <summary>
        /// Only reachable through the this() chain of the public constructor, so the grid bindings
        /// and formats are set before the bean is attached.
        /// </summary>
        private ManualReferringWithPercentsForm()
        {
            InitializeComponent();

            DevExpressControlHelper.IncludeBarManager(this);

            // These FieldName strings must match property names on the row objects in
            // bean.Percents; a mismatch leaves that column blank without an error.
            revenueGridColumn.FieldName = "ProgramName";
            parameterGridColumn.FieldName = "Parameter";
            referrerGridColumn.FieldName = "Agent";
            referralGridColumn.FieldName = "SubAgent";
            // Clears the placeholder text set by the designer until InitForm supplies
            // bean.ReferrerInfo.
            referrerLabel.Text = string.Empty;

            DevExpressControlHelper.SetNumericFormatString(referrerGridColumn, COLUMN_FORMAT);
            DevExpressControlHelper.SetNumericFormatString(referralGridColumn, COLUMN_FORMAT);
        }

        public ManualReferringWithPercentsForm(ManualReferringBean bean) : this()
        {
            this.bean = bean;

            this.bean.OnCampaignsUpdated += OnCampaignsUpdated;
            this.bean.OnReferralUpdated += OnReferralUpdated;
            this.bean.OnAgentPercentsUpdated += OnAgentPercentsUpdated;
            this.bean.OnReferFinished += OnReferFinished;
            this.bean.OnErrorOccured += OnErrorOccured;
            this.bean.FindUserView = new FindUserView(userPopupContainerEdit) { UserTypeVisible = false };
        }

        #endregion

        #region Methods

        /// <summary>
        /// Must run after construction; it opens the form non-modally with Show. The title is built
        /// from the bean, so user types "A" and "B" give "Refer A to B".
        /// </summary>
        public void InitForm()
        {
            Text = string.Format("Refer {0} to {1}", bean.ReferralUserType, bean.ReferrerUserType);
            referrerLabel.Text = bean.ReferrerInfo;
            userLoginLabel.Text = bean.IsSubReffering ? "Referral:" : "Player login:";
            ResetSubAgentPercentLabels();

            Show();
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Invoke runs the delegate on the form's thread and waits for it, so bean events raised on
        /// other threads can safely touch controls.
        /// </summary>
        private void OnAgentPercentsUpdated()
        {
            Invoke(new MethodInvoker(InitAgentPercentsLabels));
        }

        private void OnCampaignsUpdated()
        {
            Invoke(new MethodInvoker(UpdateCampaigns));
        }

        private void OnReferralUpdated()
        {
            Invoke(new MethodInvoker(UpdateReferral));
        }

        /// <summary>
        /// A successful refer closes the form. On failure it re-enables the inputs that
        /// referButton_Click locked, and Refer returns only if a referral is still chosen and every
        /// percent row is valid.
        /// </summary>
        private void OnReferFinished(bool isReferDone)
        {
            Invoke(new MethodInvoker(() =>
                                         {
                                             if (isReferDone)
                                             {
                                                 Close();
                                             }
                                             else
                                             {
                                                 EnableControls();
                                                 referButton.Enabled = !string.IsNullOrEmpty(bean.ReferralInfo)
                                                    && IsValidSubAgentPercents();
                                             }
                                         }));
        }

        /// <summary>
        /// Every error from the bean ends the dialog once the message is dismissed.
        /// </summary>
        private void OnErrorOccured(string errorMessage)
        {
            Invoke(new MethodInvoker(() =>
                                         {
                                             MessageHelper.ShowErrorMessage(errorMessage);
                                             Close();
                                         }));
        }

        #endregion

        #region Widget editing methods

        /// <summary>
        /// Clearing first keeps repeated updates from duplicating items. A null or empty list
        /// leaves the combo empty with no selection; otherwise the first campaign is preselected.
        /// </summary>
        private void UpdateCampaigns()
        {
            campaignCombo.Properties.Items.Clear();
            if (bean.Campaigns == null || bean.Campaigns.Count == 0)
            {
                return;
            }

            foreach (CollectionItem<BLAgentCampaign> c in bean.Campaigns)
            {
                campaignCombo.Properties.Items.Add(c);
            }

            campaignCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks run in priority order: self-referral, existing referral, valid referral, nothing
        /// chosen. The first three rebind the percents grid; the last clears it and returns early.
        /// </summary>
        private void UpdateReferral()
        {
            if (bean.ReferToItself)
            {
                errorProvider.SetError(userPopupContainerEdit, Resources.CANNOT_REFER_AFFILIATE_TO_ITSELF);
                referButton.Enabled = false;
            }
            else if (!string.IsNullOrEmpty(bean.AlreadyReferredInfo))
            {
                // With AlreadyReferredInfo "X" and ReferrerInfo "Y", the error icon reads "X
                // already referred to Y".
                var message = string.Format("{0} already referred to {1}", bean.AlreadyReferredInfo, bean.ReferrerInfo);

                errorProvider.SetError(userPopupContainerEdit, message);
                referButton.Enabled = false;
            } 
            else if (!string.IsNullOrEmpty(bean.ReferralInfo))
            { 
                errorProvider.ClearErrors();
                referButton.Enabled = IsValidSubAgentPercents();
            }
            else
            {
                errorProvider.ClearErrors();
                referButton.Enabled = false;

                ResetSubAgentPercentLabels();

                EnableControls();
                return;
            }

            UpdateSubAgentPercentLabels();

            EnableControls();
        }

        /// <summary>
        /// Leaves referButton alone, because each caller decides separately whether Refer may be
        /// enabled.
        /// </summary>
        private void EnableControls()
        {
            userPopupContainerEdit.Enabled = true;
            campaignCombo.Enabled = true;
        }

        private void DisableControls()
        {
            userPopupContainerEdit.Enabled = false;
            campaignCombo.Enabled = false;
            referButton.Enabled = false;
        }

        #endregion

        #region Subagent percents methods

        /// <summary>
        /// Binds the grid to the same bean.Percents collection as UpdateSubAgentPercentLabels;
        /// ResetSubAgentPercentLabels unbinds it.
        /// </summary>
        private void InitAgentPercentsLabels()
        {
            gridControl.DataSource = bean.Percents;
        }

        private void ResetSubAgentPercentLabels()
        {
            gridControl.DataSource = null;
        }

        private void UpdateSubAgentPercentLabels()
        {
            gridControl.DataSource = bean.Percents;
        }

        #endregion

        #region handlers

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// If Validate returns false, the method returns before DisableControls, so the user can
        /// correct the input and try again.
        /// </summary>
        private void referButton_Click(object sender, System.EventArgs e)
        {
            bean.SelectedCampaign = (CollectionItem<BLAgentCampaign>) campaignCombo.SelectedItem;
            if (bean.Validate != null && !bean.Validate())
            {
                return;
            }

            DisableControls();

            // The inputs stay locked until the bean answers with OnReferFinished or
            // OnErrorOccured.
            if (bean.OnReferUser != null) bean.OnReferUser();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stops at the first row whose SubAgent percent exceeds its Agent percent; an empty
        /// collection counts as valid.
        /// </summary>
        private bool IsValidSubAgentPercents()
        {
            bool isValid = true;

            foreach (ManualReferringBean.ReferringPercentContainer container in bean.Percents)
            {
                if (!IsValidSubAgentPercent(container.SubAgent, container.Agent))
                {
                    isValid = false;
                    break;
                }
            }

            return isValid;
        }

        /// <summary>
        /// A lifted comparison: a null sub-agent value makes x &lt;= y false. So 5 against 10
        /// passes, 12 against 10 fails, and null fails.
        /// </summary>
        private static bool IsValidSubAgentPercent(decimal? subAgentValue, decimal agentPercent)
        {
            decimal? x = subAgentValue;
            decimal y = agentPercent;
            return x <= y;
        }

        #endregion

        /// <summary>
        /// Fixes the minimum size at the size the form has on load, so the user cannot shrink it
        /// below the designed layout.
        /// </summary>
        private void ManualReferringWithPercentsForm_Load(object sender, System.EventArgs e)
        {
            MinimumSize = new System.Drawing.Size(Width, Height);
        }

        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the referral column is styled, and null cells are left uncolored.
            if (e.Column != referralGridColumn || e.CellValue == null)
            {
                return;
            }

            var referralValue = (decimal?) e.CellValue;
            // The referrer cell is unboxed directly to decimal, so that column must hold a value
            // on every row.
            var referrerValue = (decimal) gridView.GetRowCellValue(e.RowHandle, referrerGridColumn);
            
            // For example, a referral of 12 against a referrer of 10 turns the cell red.
            if (!IsValidSubAgentPercent(referralValue, referrerValue))
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}
