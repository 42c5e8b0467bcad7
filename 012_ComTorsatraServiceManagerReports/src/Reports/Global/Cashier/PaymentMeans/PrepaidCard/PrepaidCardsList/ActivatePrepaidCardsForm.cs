using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    /// <summary>
   /// Form for entering prepaid cards range to activate,
   /// or view information about selected cards and chose a payment method.
   /// </summary>
    partial class ActivatePrepaidCardsForm : BaseForm
    {
        // Beans
        private readonly ActivatePrepaidCardsBean bean;

        // Constants
        private const string CARDS_INFO = "{0} cards selected. Total cost: {1}";
        private const string OWNER = "Owner: {0}({1}). Owner's current balance: {2}";
        private const string OWNER_HOUSE = "Owner: House";
        private const string NO_OWNER = "No cards owner.";
        private const string SELECTED_CARDS_MUST_BE_BELONG_TO_ONE_OWNER = "Selected cards must be belong to one owner.";
        private const string CHOOSE_PAYMENT_METHOD = "Choose payment method";
        private const string ACTIVATE_CARDS = "Activate Cards";

        /// <summary>
        /// The form must be shown through the bean constructor. Load and the owner helpers read
        /// bean, and this constructor leaves it unset.
        /// </summary>
        public ActivatePrepaidCardsForm()
        {
            InitializeComponent();
            cardsLabel.Text = string.Empty;
            ownerLabel.Text = string.Empty;
            ownerRangeLabel.Text = string.Empty;
            warningLabel.Text = Resources.AGENTS_MUST_CONTRIBUTE_FUNDS;
            // The ranges control calls CheckRange to start a server check of the entered ranges.
            prepaidCardsRangesControl.CheckRange = CheckRange;
            
            // Saving stays disabled until a check callback reports a valid result.
            EnableSaving(false);
        }

        public ActivatePrepaidCardsForm(ActivatePrepaidCardsBean bean)
            : this()
        {
            // Initialize beans
            this.bean = bean;
            // The bean calls these back when server work finishes. Each one marshals to the GUI
            // thread through Invoke, so they are detached when the form closes.
            bean.UpdateGUIAfterCheck = UpdateGUIAfterCheck;
            bean.UpdateGUIAfterCheckRange = UpdateGUIAfterCheckRange;
            bean.UpdateGUIAfterPrepaidCardsActivation = UpdateGUIAfterPrepaidCardsActivation;
            FormClosed += delegate
            {
                bean.UpdateGUIAfterCheck = null;
                bean.UpdateGUIAfterCheckRange = null;
                bean.UpdateGUIAfterPrepaidCardsActivation = null;
            };
        }

        /// <summary>
        /// Enable or disable save button and activation group control depending on <see cref="enable"/> value.
        /// </summary>
        /// <param name="enable"> If true, save button and activation group control are enabled, otherwise disabled. </param>
        private void EnableSaving(bool enable)
        {
            // GUI Thread
            saveButton.Enabled = enable;
            activateGroupControl.Enabled = enable;
        }
        
        /// <summary>
        /// Display card owner info according to the card selection mode.
        /// </summary>
        /// <param name="info"> Provided card owner info. </param>
        private void SetOwnerInfo(string info)
        {
            // ownerRangeLabel sits inside the ranges group, which is hidden in single selection
            // mode, so the label has to match the mode.
            if (bean.IsRange)
            {
                ownerRangeLabel.ForeColor = Color.Black;
                ownerRangeLabel.Text = info;
            }
            else
            {
                ownerLabel.ForeColor = Color.Black;
                ownerLabel.Text = info;
            }
        }

        /// <summary>
        /// Display card owner error info according to the card selection mode.
        /// </summary>
        /// <param name="errorInfo"> Provided card owner error info. </param>
        private void SetOwnerErrorInfo(string errorInfo)
        {
            // SetOwnerInfo resets the colour to black, so a later valid result clears this red
            // text.
            if (bean.IsRange)
            {
                ownerRangeLabel.ForeColor = Color.Red;
                ownerRangeLabel.Text = errorInfo;
            }
            else
            {
                ownerLabel.ForeColor = Color.Red;
                ownerLabel.Text = errorInfo;
            }
        }

        /// <summary>
        /// Update GUI according to the CheckCards result.
        /// </summary>
        /// <param name="isLoaded"> If true, requested operation is completed on the server. </param>
        private void UpdateGUIAfterCheck(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                // False covers both still waiting and failed. Either way saving stays off.
                if (!isLoaded)
                {
                    // Waiting and Error
                    EnableSaving(false);
                }
                else
                {
                    // Waiting Done
                    UpdateCardsInfo();
                    UpdateOwnerInfo();
                    EnableSaving(bean.Valid);
                }
            }));
        }

        /// <summary>
        /// Update GUI according to the CheckRanges result.
        /// </summary>
        /// <param name="isLoaded"> If true, requested operation is completed on the server. </param>
        private void UpdateGUIAfterCheckRange(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (!isLoaded)
                {
                    // Waiting and Error
                    EnableSaving(false);
                }
                else
                {
                    // Waiting Done
                    if (bean.Valid)
                    {
                        UpdateCardsInfo();
                        UpdateOwnerInfo();
                        EnableSaving(true);
                    }
                    else
                    {
                        // Invalid Result
                        if (bean.NoCardsError)
                        {
                            // Only the first matching error is shown, checked in this order.
                            prepaidCardsRangesControl.SetNoCardsError();
                        }
                        else if (bean.InvalidStatusError)
                        {
                            prepaidCardsRangesControl.SetInvalidStatusError();
                        }
                        else if (bean.TooManyCardsError)
                        {
                            prepaidCardsRangesControl.SetTooManyCardsError();
                        }
                        // Still run, so a multiple owners error is shown next to the range error.
                        UpdateOwnerInfo();
                        EnableSaving(false);
                    }
                }
            }));
        }

        /// <summary>
        /// Update Owner info according to the CheckCards result.
        /// </summary>
        private void UpdateOwnerInfo()
        {
            // GUI Thread
            if (bean.Valid)
            {
                // Valid result
                if (bean.CardsHaveOwner)
                {
                    string info = string.Format(OWNER, bean.OwnerLogin, bean.OwnerFullName, bean.OwnerBalance);
                    // Payment method can only be chosen for a real owner. House cards leave the
                    // combo read-only.
                    paymentMethodComboBoxEdit.Properties.ReadOnly = false;
                    SetOwnerInfo(info);
                }
                else
                {
                    // Owner is House
                    paymentMethodComboBoxEdit.Properties.ReadOnly = true;
                    SetOwnerInfo(OWNER_HOUSE);
                }
            }
            else
            {
                // Invalid Result
                if (bean.MultipleOwnersError)
                {
                    // An invalid result without this flag leaves the owner label's previous text.
                    SetOwnerErrorInfo(SELECTED_CARDS_MUST_BE_BELONG_TO_ONE_OWNER);
                }
            }
        }

        /// <summary>
        /// Update cards info according to the <see cref="IActivatePrepaidCardsData.CardsCount"/> and <see cref="IActivatePrepaidCardsData.CardsCost"/> values.
        /// </summary>
        private void UpdateCardsInfo()
        {
            // GUI Thread
            string info = string.Format(CARDS_INFO, bean.CardsCount, bean.CardsCost);
            if (bean.IsRange)
            {
                prepaidCardsRangesControl.SetCardsInfo(info);
            }
            else
            {
                cardsLabel.Text = info;
            }
        }

        /// <summary>
        /// Ranges are copied to the bean before the check so the check sees the current input.
        /// Nothing happens when the bean has no CheckRange.
        /// </summary>
        private void CheckRange(object sender, EventArgs e)
        {
            // Check selected ranges
            bean.Ranges = prepaidCardsRangesControl.Ranges;
            
            if (bean.CheckRange != null)
                bean.CheckRange();
        }
        
        private void ActivatePrepaidCardsForm_Load(object sender, EventArgs e)
        {
            ComboHelper.AddComboDictionaryItems(bean.PaymentMethodTypes, paymentMethodComboBoxEdit);

            Text = Resources.ACTIVATE_PREPAID_CARDS;
            if (bean.IsRange)
            {
                // These anchors are only for the height cuts below. With Top and Bottom set, the
                // activation group absorbs the cut when the info panel is hidden. The ranges
                // group, anchored only to Top, keeps its size.
                activateGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                rangesGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                if (bean.HasAgentsFeature)
                {
                    // Has Agents Feature
                    ownerRangeLabel.Text = string.Empty;
                    infoPanelControl.Visible = false;
                    activateGroupControl.Text = CHOOSE_PAYMENT_METHOD;
                    // Reduce form height by the info panel height value
                    Height = Height - infoPanelControl.Height;
                }
                else
                {
                    // Does not have Agents Feature
                    activateGroupControl.Visible = false;
                    // Reduce form height by the activation group height value
                    Height = Height - activateGroupControl.Height;
                }
                // ~Top sets every flag except Top. The group keeps its height and follows the
                // bottom edge, while the ranges group, now also anchored to Bottom, takes any
                // height the user adds.
                activateGroupControl.Anchor = ~AnchorStyles.Top;
                rangesGroupControl.Anchor |= AnchorStyles.Bottom;
                prepaidCardsRangesControl.SetCardsMask(bean.CardsMask);

                // Enable form resizing
                FormBorderStyle = FormBorderStyle.Sizable;
                SizeGripStyle = SizeGripStyle.Show;
            }
            else
            {
                // Single item selection mode
                rangesGroupControl.Visible = false;
                activateGroupControl.Text = ACTIVATE_CARDS;

                // Anchored only to Bottom, the group moves up by the removed ranges height, from y
                // 220 to 220 - 202 = 18.
                activateGroupControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // Reduce form height by the ranges group height value
                Height = Height - rangesGroupControl.Height;

                // Align activation group on form top
                activateGroupControl.Anchor |= AnchorStyles.Top;
                if (!bean.HasAgentsFeature)
                {
                    // Does not have Agents Feature
                    paymentMethodPanelControl.Visible = false;
                    // Reduce form height by the payment method panel height value
                    Height = Height - paymentMethodPanelControl.Height;
                }

                // Disable form resizing
                FormBorderStyle = FormBorderStyle.FixedDialog;
                SizeGripStyle = SizeGripStyle.Hide;
            }

            // Initial text before any check result. It goes to the label that matches the mode.
            SetOwnerInfo(NO_OWNER);

            // Taken after the height cuts, so the form cannot be resized smaller than the trimmed
            // layout.
            MinimumSize = new Size(Width, Height);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The combo selection is copied into the bean only for owned cards. For House the
            // combo is read-only.
            if (bean.CardsHaveOwner)
            {
                // Verify whether card owner is not House to let payment method selection
                ComboHelper.SelectComboDictionaryItem(bean.PaymentMethodTypes, paymentMethodComboBoxEdit);
            }

            // Save runs only after Validate passes. If either delegate is unset, the click does
            // nothing more.
            if (bean.Validate != null)
            {
                if (bean.Validate())
                {
                    // Validation step passed
                    saveButton.Enabled = false;
                    if (bean.Save != null)
                        bean.Save();
                }
            }
        }

        /// <summary>
        /// Handle prepaid cards activation response and notify user if the operation was success or not.
        /// </summary>
        /// <param name="isSaveDone"> Shows whether the activation process has been completed on the server. </param>
        private void UpdateGUIAfterPrepaidCardsActivation(bool isSaveDone)
        {
            Invoke(new MethodInvoker(() =>
            {
                // On success the form closes. Otherwise the operator can retry.
                if (isSaveDone)
                    Close();
                else
                    saveButton.Enabled = true;
            }));
        }
    }
}
