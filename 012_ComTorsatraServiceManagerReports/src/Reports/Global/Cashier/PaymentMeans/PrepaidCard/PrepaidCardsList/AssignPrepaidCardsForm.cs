/*
 * Runs a WinForms dialog that assigns prepaid cards to the house or to an agent, optionally
 * activating the inactive ones, with a bean holding the data and the actions. The constructor
 * registers the form's update methods as bean callbacks, and the form calls the bean's CheckRange
 * and Save actions. The results come back through those callbacks, which use Invoke so the
 * controls are updated on the form's own thread. Load picks one of two layouts from bean.IsRange:
 * card ranges entered on the form, or a fixed card summary. The Assign Cards and Activate Cards
 * groups stay disabled until a check reports success.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    /// <summary>
    /// The controls drive visibility and enabled state, and the bean keeps the card counts,
    /// validation flags, the selected agent and the save action.
    /// </summary>
    internal class AssignPrepaidCardsForm : BaseForm
    {
        /// <summary>
        /// Stored as the radio items' values, so the EditValue of assignRadioGroup can be cast
        /// straight back to this enum.
        /// </summary>
        private enum PrepaidCardsAssignmentType
        {
            House,
            Agent
        }

        private readonly AssignPrepaidCardsBean bean;

        /// <summary>
        /// Filled from bean counts in CardsInfo; for example, 3, 5 and 2 give "3 Inactive cards and
        /// 5 Active cards from 2 owners selected."
        /// </summary>
        private const string CARDS_INFO = "{0} Inactive cards and {1} Active cards from {2} owners selected.";
        private const string AGENT_INFO = "Agent's balance: {0}";

        private IContainer components;
        private DevExpress.XtraEditors.GroupControl assignCardsGroupControl;
        private DevExpress.XtraEditors.RadioGroup assignRadioGroup;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.GroupControl activateCardsGroupControl;
        private DevExpress.XtraEditors.LabelControl cardsLabel;
        private DevExpress.XtraEditors.ComboBoxEdit paymentMethodComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl paymentMethodLabel;
        private DevExpress.XtraEditors.LabelControl warningLabel;
        private DevExpress.XtraEditors.CheckEdit activateCheckEdit;
        private DevExpress.XtraEditors.LabelControl agentInfoLabel;
        private DevExpress.XtraEditors.LabelControl costTextLabel;
        private DevExpress.XtraEditors.LabelControl costLabel;
        private DevExpress.XtraEditors.GroupControl rangesGroupControl;
        private PrepaidCardsRangesControl prepaidCardsRangesControl;
        private DevExpress.XtraEditors.PanelControl cardsInfoPnelControl;
        private DevExpress.XtraEditors.PopupContainerEdit agentPopupContainerEdit;

        public AssignPrepaidCardsForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            // The designer adds these items with null values, so they are rebuilt here to carry
            // enum values; without this the AssignmentType getter would fail to cast.
            assignRadioGroup.Properties.Items.Clear();
            assignRadioGroup.Properties.Items.AddRange(new[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(PrepaidCardsAssignmentType.House, "Assign cards to House"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(PrepaidCardsAssignmentType.Agent, "Assign cards to Agent"),
            });
            warningLabel.Text = Resources.AGENTS_MUST_CONTRIBUTE_FUNDS;
            // House is set first because its branch of UpdateControlsAfterAssignmentTypeChange
            // does not read the bean, which is still null in this constructor.
            AssignmentType = PrepaidCardsAssignmentType.House;
            SetCardsInfo(string.Empty);
            agentInfoLabel.Text = string.Empty;
            costLabel.Text = string.Empty;
            ActivateCards = false;
            prepaidCardsRangesControl.CheckRange = CheckRange;
            // Runs last so it overrides the EnableSave(true) from the House branch above; nothing
            // can be assigned before a check succeeds.
            EnableAssignment(false);
        }

        public AssignPrepaidCardsForm(AssignPrepaidCardsBean bean): this()
        {
            // The chained parameterless constructor has already built the controls, so the
            // callbacks can safely refer to them.
            this.bean = bean;
            bean.UpdateGuiAfterAgentSelected = UpdateGuiAfterAgentSelected;
            bean.UpdateGUIAfterAssignmentPrepaidCards = UpdateGUIAfterAssignmentPrepaidCards;
            bean.UpdateGUIAfterCheck = UpdateGUIAfterCheck;
            bean.UpdateGUIAfterCheckRange = UpdateGUIAfterCheckRange;
            // A check or save that finishes after the form has closed must not reach it.
            FormClosed += delegate
            {
                bean.UpdateGUIAfterAssignmentPrepaidCards = null;
                bean.UpdateGUIAfterCheck = null;
                bean.UpdateGUIAfterCheckRange = null;
            };
            bean.FindUserView = new FindUserView(agentPopupContainerEdit)
            {
                ObjectType = "agents",
                UserTypeVisible = false
            };
        }

        /// <summary>
        /// The setter also enables the payment-method combo, which ties the two controls together
        /// whenever the value is set in code.
        /// </summary>
        private bool ActivateCards
        {
            get
            {
                return activateCheckEdit.Checked;
            }
            set
            {
                activateCheckEdit.Checked = value;
                EnablePaymentMethod(activateCheckEdit.Checked);
            }
        }

        /// <summary>
        /// The getter assumes EditValue is always one of the enum items added in the constructor.
        /// </summary>
        private PrepaidCardsAssignmentType AssignmentType
        {
            get
            {
                return (PrepaidCardsAssignmentType)assignRadioGroup.EditValue;
            }
            set
            {
                assignRadioGroup.EditValue = value;
                UpdateControlsAfterAssignmentTypeChange();
            }
        }

        private void UpdateControlsAnchorStyles()
        {
            assignCardsGroupControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right; //We are set to Top by Visual editor and it messed up new anchors
            rangesGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void EnableSave(bool enable)
        {
            saveButton.Enabled = enable;
        }

        private void EnablePaymentMethod(bool enable)
        {
            paymentMethodComboBoxEdit.Enabled = enable;
        }

        private void SetCardsInfo(string info)
        {
            cardsLabel.Text = info;
        }

        /// <summary>
        /// Closes only on success; on a failed save the dialog stays open so the user can try
        /// again.
        /// </summary>
        private void UpdateGUIAfterAssignmentPrepaidCards(bool isSaveDone)
        {
            if(isSaveDone)
            {
                Invoke((MethodInvoker)delegate
                {
                    Close();
                });
            }
        }

        private void EnableAssignment(bool value)
        {
            EnableSave(value);
            assignCardsGroupControl.Enabled = value;
            activateCardsGroupControl.Enabled = value;
        }

        /// <summary>
        /// Handles a non-range check: success enables assignment and shows the counts and cost, and
        /// failure keeps everything disabled.
        /// </summary>
        private void UpdateGUIAfterCheck(bool isLoaded)
        {
            Invoke((MethodInvoker)delegate
            {
                if (isLoaded)
                {
                    EnableAssignment(true);
                    SetCardsInfo(CardsInfo);
                    SetCost();
                }
                else
                {
                    EnableAssignment(false);
                }
            });
        }

        /// <summary>
        /// Reports errors in a fixed order, with no cards first, then invalid status, then too many
        /// cards. If the bean is invalid but none of these flags is set, assignment is only
        /// disabled.
        /// </summary>
        private void UpdateGUIAfterCheckRange(bool isLoaded)
        {
            Invoke((MethodInvoker)delegate
            {
                if (isLoaded)
                {
                    if (bean.Valid)
                    {
                        prepaidCardsRangesControl.SetCardsInfo(CardsInfo);
                        SetCost();
                        EnableAssignment(true);
                        // Narrows the save enabled just above: with an Agent assignment and no
                        // agent found, save stays off, while with House it stays on.
                        EnableSave(AssignmentType != PrepaidCardsAssignmentType.Agent || bean.UserFound);
                    }
                    else
                    {
                        if(bean.NoCardsError)
                        {
                            prepaidCardsRangesControl.SetNoCardsError();
                        }
                        else if(bean.InvalidStatusError)
                        {
                            prepaidCardsRangesControl.SetInvalidStatusError();
                        }
                        else if(bean.TooManyCardsError)
                        {
                            prepaidCardsRangesControl.SetTooManyCardsError();
                        }
                        EnableAssignment(false);
                    }
                }
                else
                {
                    EnableAssignment(false);
                }
            });
        }
        /// <summary>
        /// Shows the cost of the inactive cards, as formatted by their type's ToString.
        /// </summary>
        private void SetCost()
        {
            costLabel.Text = bean.InactiveCardsCost.ToString();
        }

        private string CardsInfo
        {
            get
            {
                return string.Format(CARDS_INFO, bean.InactiveCardCount, bean.ActiveCardCount, bean.OwnersCount);
            }
        }

        /// <summary>
        /// Needs the bean, so it depends on the bean constructor. Each mode hides one group and
        /// shrinks the form by that group's height: 39 for the card summary or 221 for the ranges.
        /// MinimumSize is then fixed at the resulting size.
        /// </summary>
        private void AssignPrepaidCardsForm_Load(object sender, EventArgs e)
        {
            ComboHelper.AddComboDictionaryItems(bean.PaymentMethodTypes, paymentMethodComboBoxEdit);
            Text = Resources.ASSIGN_PREPAID_CARDS;
            if (bean.IsRange)
            {
                cardsInfoPnelControl.Visible = false;
                Height -= cardsInfoPnelControl.Height;
                UpdateControlsAnchorStyles();
                prepaidCardsRangesControl.SetCardsMask(bean.CardsMask);
                // Only range mode can be resized, because its ranges grid stretches with the form.
                FormBorderStyle = FormBorderStyle.Sizable;
                SizeGripStyle = SizeGripStyle.Show;
            }
            else
            {
                rangesGroupControl.Visible = false;
                UpdateControlsAnchorStyles();
                Height -= rangesGroupControl.Height;
                // Non-range mode waits for UpdateGUIAfterCheck before allowing a save.
                EnableSave(false);
                agentPopupContainerEdit.Enabled = false;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                SizeGripStyle = SizeGripStyle.Hide;
            }
            MinimumSize = new Size(Width, Height);
        }

        /// <summary>
        /// Wired to the ranges control; the bean takes the current ranges first, since its check
        /// works on them, and reports back through UpdateGUIAfterCheckRange.
        /// </summary>
        private void CheckRange(object sender, EventArgs e)
        {
            bean.Ranges = prepaidCardsRangesControl.Ranges;
            bean.CheckRange?.Invoke();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The activation flag and payment-method selection go to the bean before Save is invoked;
        /// if the bean has no Save set, nothing happens.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            bean.ActivateCards = ActivateCards;
            ComboHelper.SelectComboDictionaryItem(bean.PaymentMethodTypes, paymentMethodComboBoxEdit);
            bean.Save?.Invoke();
        }

        private void activateCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the ActivateCards setter, a user toggle enables the payment method only while
            // the Agent option is selected.
            EnablePaymentMethod(activateCheckEdit.Checked && AssignmentType.Equals(PrepaidCardsAssignmentType.Agent));
        }

        private void radioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlsAfterAssignmentTypeChange();
        }

        /// <summary>
        /// Called both from the AssignmentType setter and from the radio's change event. House
        /// never needs an agent, so save is enabled. Agent enables save only when the bean has
        /// found a user, and enables the payment method only while activation is checked.
        /// </summary>
        private void UpdateControlsAfterAssignmentTypeChange()
        {
            switch (AssignmentType)
            {
                case PrepaidCardsAssignmentType.House:
                    agentPopupContainerEdit.Enabled = false;
                    EnableSave(true);
                    EnablePaymentMethod(false);
                    break;
                case PrepaidCardsAssignmentType.Agent:
                    agentPopupContainerEdit.Enabled = true;
                    EnableSave(bean.UserFound);
                    EnablePaymentMethod(ActivateCards);
                    break;
            }
        }

        /// <summary>
        /// Shows the agent's balance only when a user was found; otherwise it clears the label and
        /// disables save.
        /// </summary>
        private void UpdateGuiAfterAgentSelected()
        {
            Invoke((MethodInvoker)delegate
            {
                EnableSave(bean.UserFound);
                agentInfoLabel.Text = bean.UserFound ? string.Format(AGENT_INFO, bean.AgentBalance) : string.Empty;
            });
        }

        /// <summary>
        /// Disposes the designer's component container, if one exists, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The radio items created here have null values and are replaced in
        /// the constructor, and the anchors of the two groups set here are changed later by
        /// UpdateControlsAnchorStyles.
        /// </summary>
        private void InitializeComponent()
        {
            this.assignCardsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.cardsInfoPnelControl = new DevExpress.XtraEditors.PanelControl();
            this.cardsLabel = new DevExpress.XtraEditors.LabelControl();
            this.agentInfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.assignRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.activateCardsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.costLabel = new DevExpress.XtraEditors.LabelControl();
            this.costTextLabel = new DevExpress.XtraEditors.LabelControl();
            this.paymentMethodComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.paymentMethodLabel = new DevExpress.XtraEditors.LabelControl();
            this.warningLabel = new DevExpress.XtraEditors.LabelControl();
            this.activateCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.rangesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.prepaidCardsRangesControl = new PrepaidCardsRangesControl();
            this.agentPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            ((ISupportInitialize)(this.assignCardsGroupControl)).BeginInit();
            this.assignCardsGroupControl.SuspendLayout();
            ((ISupportInitialize)(this.cardsInfoPnelControl)).BeginInit();
            this.cardsInfoPnelControl.SuspendLayout();
            ((ISupportInitialize)(this.assignRadioGroup.Properties)).BeginInit();
            ((ISupportInitialize)(this.activateCardsGroupControl)).BeginInit();
            this.activateCardsGroupControl.SuspendLayout();
            ((ISupportInitialize)(this.paymentMethodComboBoxEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.activateCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.rangesGroupControl)).BeginInit();
            this.rangesGroupControl.SuspendLayout();
            ((ISupportInitialize)(this.agentPopupContainerEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // assignCardsGroupControl
            // 
            this.assignCardsGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.assignCardsGroupControl.Controls.Add(this.agentPopupContainerEdit);
            this.assignCardsGroupControl.Controls.Add(this.cardsInfoPnelControl);
            this.assignCardsGroupControl.Controls.Add(this.agentInfoLabel);
            this.assignCardsGroupControl.Controls.Add(this.assignRadioGroup);
            this.assignCardsGroupControl.Location = new Point(12, 239);
            this.assignCardsGroupControl.Name = "assignCardsGroupControl";
            this.assignCardsGroupControl.Size = new Size(510, 161);
            this.assignCardsGroupControl.TabIndex = 1;
            this.assignCardsGroupControl.Text = "Assign Cards";
            this.assignCardsGroupControl.UseDisabledStatePainter = false;
            // 
            // cardsInfoPnelControl
            // 
            this.cardsInfoPnelControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cardsInfoPnelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cardsInfoPnelControl.Controls.Add(this.cardsLabel);
            this.cardsInfoPnelControl.Location = new Point(8, 27);
            this.cardsInfoPnelControl.Name = "cardsInfoPnelControl";
            this.cardsInfoPnelControl.Size = new Size(481, 39);
            this.cardsInfoPnelControl.TabIndex = 0;
            this.cardsInfoPnelControl.UseDisabledStatePainter = false;
            // 
            // cardsLabel
            // 
            this.cardsLabel.Location = new Point(3, 4);
            this.cardsLabel.Name = "cardsLabel";
            this.cardsLabel.Size = new Size(51, 13);
            this.cardsLabel.TabIndex = 0;
            this.cardsLabel.Text = "cardsLabel";
            // 
            // agentInfoLabel
            // 
            this.agentInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.agentInfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.agentInfoLabel.Location = new Point(142, 119);
            this.agentInfoLabel.Name = "agentInfoLabel";
            this.agentInfoLabel.Size = new Size(342, 13);
            this.agentInfoLabel.TabIndex = 3;
            this.agentInfoLabel.Text = "agentInfoLabel";
            // 
            // assignRadioGroup
            // 
            this.assignRadioGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.assignRadioGroup.Location = new Point(7, 63);
            this.assignRadioGroup.Name = "assignRadioGroup";
            this.assignRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            this.assignRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.assignRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.assignRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Assign cards to House"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Assign cards to Agent")});
            this.assignRadioGroup.Size = new Size(135, 57);
            this.assignRadioGroup.TabIndex = 1;
            this.assignRadioGroup.SelectedIndexChanged += new EventHandler(this.radioGroup_SelectedIndexChanged);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveButton.Location = new Point(366, 528);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = "Assign Cards";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Location = new Point(447, 528);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // activateCardsGroupControl
            // 
            this.activateCardsGroupControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.activateCardsGroupControl.Controls.Add(this.costLabel);
            this.activateCardsGroupControl.Controls.Add(this.costTextLabel);
            this.activateCardsGroupControl.Controls.Add(this.paymentMethodComboBoxEdit);
            this.activateCardsGroupControl.Controls.Add(this.paymentMethodLabel);
            this.activateCardsGroupControl.Controls.Add(this.warningLabel);
            this.activateCardsGroupControl.Controls.Add(this.activateCheckEdit);
            this.activateCardsGroupControl.Location = new Point(12, 406);
            this.activateCardsGroupControl.Name = "activateCardsGroupControl";
            this.activateCardsGroupControl.Size = new Size(510, 113);
            this.activateCardsGroupControl.TabIndex = 2;
            this.activateCardsGroupControl.Text = "Activate Cards";
            this.activateCardsGroupControl.UseDisabledStatePainter = false;
            // 
            // costLabel
            // 
            this.costLabel.Location = new Point(284, 30);
            this.costLabel.Name = "costLabel";
            this.costLabel.Size = new Size(45, 13);
            this.costLabel.TabIndex = 2;
            this.costLabel.Text = "costLabel";
            // 
            // costTextLabel
            // 
            this.costTextLabel.Location = new Point(225, 30);
            this.costTextLabel.Name = "costTextLabel";
            this.costTextLabel.Size = new Size(53, 13);
            this.costTextLabel.TabIndex = 1;
            this.costTextLabel.Text = "Total Cost:";
            // 
            // paymentMethodComboBoxEdit
            // 
            this.paymentMethodComboBoxEdit.Location = new Point(109, 83);
            this.paymentMethodComboBoxEdit.Name = "paymentMethodComboBoxEdit";
            this.paymentMethodComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.paymentMethodComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.paymentMethodComboBoxEdit.Size = new Size(255, 20);
            this.paymentMethodComboBoxEdit.TabIndex = 5;
            // 
            // paymentMethodLabel
            // 
            this.paymentMethodLabel.Location = new Point(22, 86);
            this.paymentMethodLabel.Name = "paymentMethodLabel";
            this.paymentMethodLabel.Size = new Size(81, 13);
            this.paymentMethodLabel.TabIndex = 4;
            this.paymentMethodLabel.Text = "Payment Method";
            // 
            // warningLabel
            // 
            this.warningLabel.Location = new Point(22, 58);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new Size(63, 13);
            this.warningLabel.TabIndex = 3;
            this.warningLabel.Text = "warningLabel";
            // 
            // activateCheckEdit
            // 
            this.activateCheckEdit.Location = new Point(5, 27);
            this.activateCheckEdit.Name = "activateCheckEdit";
            this.activateCheckEdit.Properties.Caption = "Activate inactive cards after assignment.";
            this.activateCheckEdit.Size = new Size(221, 19);
            this.activateCheckEdit.TabIndex = 0;
            this.activateCheckEdit.CheckedChanged += new EventHandler(this.activateCheckEdit_CheckedChanged);
            // 
            // rangesGroupControl
            // 
            this.rangesGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.rangesGroupControl.Controls.Add(this.prepaidCardsRangesControl);
            this.rangesGroupControl.Location = new Point(12, 12);
            this.rangesGroupControl.Name = "rangesGroupControl";
            this.rangesGroupControl.Size = new Size(510, 221);
            this.rangesGroupControl.TabIndex = 0;
            this.rangesGroupControl.Text = "Enter Prepaid cards range(s)";
            this.rangesGroupControl.UseDisabledStatePainter = false;
            // 
            // prepaidCardsRangesControl
            // 
            this.prepaidCardsRangesControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.prepaidCardsRangesControl.Location = new Point(2, 22);
            this.prepaidCardsRangesControl.Name = "prepaidCardsRangesControl";
            this.prepaidCardsRangesControl.Size = new Size(506, 194);
            this.prepaidCardsRangesControl.TabIndex = 0;
            // 
            // agentPopupContainerEdit
            // 
            this.agentPopupContainerEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.agentPopupContainerEdit.Location = new Point(142, 93);
            this.agentPopupContainerEdit.Name = "agentPopupContainerEdit";
            this.agentPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.agentPopupContainerEdit.Size = new Size(342, 20);
            this.agentPopupContainerEdit.TabIndex = 5;
            // 
            // AssignPrepaidCardsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(534, 565);
            this.Controls.Add(this.rangesGroupControl);
            this.Controls.Add(this.activateCardsGroupControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.assignCardsGroupControl);
            this.MaximizeBox = false;
            this.Name = "AssignPrepaidCardsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "AssignPrepaidCardsForm";
            this.Load += new EventHandler(this.AssignPrepaidCardsForm_Load);
            ((ISupportInitialize)(this.assignCardsGroupControl)).EndInit();
            this.assignCardsGroupControl.ResumeLayout(false);
            ((ISupportInitialize)(this.cardsInfoPnelControl)).EndInit();
            this.cardsInfoPnelControl.ResumeLayout(false);
            this.cardsInfoPnelControl.PerformLayout();
            ((ISupportInitialize)(this.assignRadioGroup.Properties)).EndInit();
            ((ISupportInitialize)(this.activateCardsGroupControl)).EndInit();
            this.activateCardsGroupControl.ResumeLayout(false);
            this.activateCardsGroupControl.PerformLayout();
            ((ISupportInitialize)(this.paymentMethodComboBoxEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.activateCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.rangesGroupControl)).EndInit();
            this.rangesGroupControl.ResumeLayout(false);
            ((ISupportInitialize)(this.agentPopupContainerEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
