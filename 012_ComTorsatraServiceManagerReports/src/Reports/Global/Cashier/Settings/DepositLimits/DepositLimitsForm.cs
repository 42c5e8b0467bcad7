/*
 * Provides a dialog for viewing and editing deposit limits, one limit per payment system and
 * currency pair, held in a DepositLimitsBean. The constructor hooks the bean's load and save
 * callbacks and keeps the controls disabled until a successful load calls Activate, which builds a
 * two-level tree of the limits grouped by payment system or by currency. Focusing a leaf node
 * copies that limit into the editors, and leaving a validated editor writes the values back into
 * the same limit object, refreshes the explanatory note and repaints the node. Changed values are
 * drawn bold; in personal mode, values that differ from the default also get a highlight color.
 * Save hands control to the bean, and its completion callback either closes the form or re-enables
 * saving.
 */
using DevExpress.XtraTreeList.Columns;
using Com.Torsatra.ServiceManager.BaseUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Globalization;
using DevExpress.XtraTreeList.Nodes;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    /// <summary>
    /// Edits the bean's Limit objects in place: each leaf node's Tag is the same object found in
    /// bean.Limits.
    /// </summary>
    internal class DepositLimitsForm : BaseForm
    {
        /// <summary>
        /// Source of the limits and target of every edit; its callbacks are pointed at this form
        /// until the form closes or is cancelled.
        /// </summary>
        private readonly DepositLimitsBean bean;

        public DepositLimitsForm(DepositLimitsBean bean)
            : this()
        {
            this.bean = bean;
            // Both callbacks run their work through Invoke, so they may be raised from a thread
            // other than the UI thread.
            bean.OnLoadCompleted = OnLoadCompleted;
            bean.OnSaveCompleted = OnSaveCompleted;
            // However the window is closed, a load or save that finishes later must not reach it.
            FormClosed += delegate
            {
                bean.OnLoadCompleted = null;
                bean.OnSaveCompleted = null;
            };

            // When the bean is not editable, the save button and the delete-personal-settings
            // control are hidden.
            bool editable = bean.Editable;

            saveButton.Visible = editable;
            deletePersonalSettingsControl.Visible = editable;
            // Reset to default is offered only for editable personal settings, because only they
            // have a default to go back to.
            if (bean.IsPersonal && editable)
            {
                resetToDefaultLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                resetToDefaultLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            // Removes the sample nodes that InitializeComponent adds at design time, so no
            // placeholder names appear before the real limits arrive.
            paymentSystemsTreeList.Nodes.Clear();
            // Everything stays disabled until OnLoadCompleted reports success.
            EnableControls(false);
        }

        /// <summary>
        /// The private constructor only builds the designer layout; the public constructor chains
        /// to it and then binds the bean.
        /// </summary>
        private DepositLimitsForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            EnableSaving(false);
        }

        /// <summary>
        /// The enable and disable switch for both group boxes together with the save controls.
        /// </summary>
        private void EnableControls(bool enable)
        {
            paymentSystemsGroupControl.Enabled = enable;
            limitsGroupControl.Enabled = enable;
            EnableSaving(enable);
        }

        /// <summary>
        /// Covers the save button and the reset-to-default link, which the save flow disables and
        /// re-enables without touching the rest.
        /// </summary>
        private void EnableSaving(bool enable)
        {
            saveButton.Enabled = enable;
            resetToDefaultLink.Enabled = enable;
        }

        /// <summary>
        /// Setting the index raises SelectedIndexChanged, which builds the tree, so the controls
        /// are enabled only after the tree is filled.
        /// </summary>
        private void Activate()
        {
            groupByComboBox.SelectedIndex = 0;
            EnableControls(true);
        }

        /// <summary>
        /// Rebuilds the tree from bean.Limits. Index 0 groups by payment system id, any other index
        /// groups by currency code. Example: limits (A, EUR), (A, USD), (B, EUR) give parents A and
        /// B in the first case, and EUR with two children plus USD in the second.
        /// </summary>
        private void UpdatePaymentSystemTreeList()
        {
            paymentSystemsTreeList.Nodes.Clear();
            // Maps each grouping key to its parent node, so limits with equal keys share one
            // parent, in first-seen order. The parent's caption comes from the first limit with
            // that key.
            Dictionary<object, TreeListNode> dict = new Dictionary<object, TreeListNode>();
            TreeListNode selNode = null;
            foreach (DepositLimitsBean.Limit limit in bean.Limits)
            {
                object value;
                string parentName;
                string childName;

                if (groupByComboBox.SelectedIndex == 0)
                {
                    value = limit.PaymentSystemId;
                    parentName = limit.PaymentSystemName;
                    childName = limit.CurrencyName;
                }
                else
                {
                    value = limit.CurrencyCode;
                    parentName = limit.CurrencyName;
                    childName = limit.PaymentSystemName;
                }

                TreeListNode parent;
                if (!dict.ContainsKey(value))
                {
                    parent = paymentSystemsTreeList.AppendNode(new object[] { parentName }, null);
                    dict.Add(value, parent);
                }
                else
                {
                    parent = dict[value];
                }
                TreeListNode node = paymentSystemsTreeList.AppendNode(
                    new object[] { childName },
                    parent);
                // Only leaf nodes get a Tag; parents keep a null Tag, which the focus, style and
                // edit handlers use to tell the two apart.
                node.Tag = limit;
                // Keeps the same limit focused after regrouping. Setting FocusedNode leads through
                // FocusedNodeChanged to ActivateNode, which refills the editors.
                if (limit == bean.SelectedLimit)
                {
                    selNode = node;
                }
            }
            if (selNode != null)
            {
                paymentSystemsTreeList.FocusedNode = selNode;
            }
        }

        #region handlers

        /// <summary>
        /// A failed load closes the form, because without data there is nothing to edit.
        /// </summary>
        private void OnLoadCompleted(bool success)
        {
            this.Invoke(new MethodInvoker(
                delegate
                {
                    if (success)
                    {
                        Activate();
                    }
                    else
                    {
                        this.Close();
                    }
                }));

        }

        /// <summary>
        /// On success the form closes. On failure only saving is re-enabled, so the user can retry
        /// without losing the edits.
        /// </summary>
        private void OnSaveCompleted(bool success)
        {
            this.Invoke(new MethodInvoker(
                delegate
                {
                    if (success)
                    {
                        this.Close();
                    }
                    else
                    {
                        EnableSaving(true);
                    }
                }));
        }

        /// <summary>
        /// A non-null bean.User means one player's settings, and the caption names that player;
        /// otherwise the caption shows the common limits.
        /// </summary>
        private void DepositLimitsForm_Load(object sender, EventArgs e)
        {
            bool isPlayerSettings = bean.User != null;
            if (isPlayerSettings)
            {
                Text = string.Format(Properties.Resources.DEPOSIT_LIMITS_FOR_PLAYER, bean.User.Name,
                                     bean.User.FullName);
            }
            else
            {
                Text = Properties.Resources.COMMON_DEPOSIT_LIMITS;
            }
            // The delete check box is shown only for common settings, never for a player's
            // settings.
            deletePersonalSettingsControl.ShowDeleteCheckEdit(!isPlayerSettings);

            
            // With FormatType.Custom, the bean's format provider renders the money editors'
            // displayed values.
            minDepositTextEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            minDepositTextEdit.Properties.DisplayFormat.Format = bean.FormatProvider;

            maxDepositTextEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            maxDepositTextEdit.Properties.DisplayFormat.Format = bean.FormatProvider;

            depositAmountTextEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            depositAmountTextEdit.Properties.DisplayFormat.Format = bean.FormatProvider;


            // The three money editors share the currency mask, while the period and the deposit
            // count get integer masks.
            ValidityData maskData = LocalValidityMasks.SimpleCurrencyMask;
            DevExpressControlHelper.SetTextEditMask(minDepositTextEdit, maskData, false, false);
            DevExpressControlHelper.SetTextEditMask(maxDepositTextEdit, maskData, false, false);
            DevExpressControlHelper.SetTextEditMask(depositAmountTextEdit, maskData, false, false);

            DevExpressControlHelper.SetTextEditMask(limitPeriodTextEdit, LocalValidityMasks.Integer4);
            DevExpressControlHelper.SetTextEditMask(depositNumberTextEdit, LocalValidityMasks.Integer3);

        }

        /// <summary>
        /// Lets the user type a plain number into a money editor while keeping the currency of the
        /// value it replaces. Example: the old value is 10 with currency code X and the user types
        /// 25, so the new value is a CurrencyMoney of 25 with code X.
        /// </summary>
        private void moneyTextEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            object newValue = e.Value;
            object oldValue = ((DevExpress.XtraEditors.TextEdit)sender).OldEditValue;

            // if the entered value already contains a currency code, then do nothing
            if (newValue is CurrencyMoney || oldValue == null || newValue == null)
            {
                return;
            }
            // The invariant culture fixes how the decimal separator is read.
            decimal parsedValue = Convert.ToDecimal(newValue, CultureInfo.InvariantCulture.NumberFormat);
            CurrencyMoney money = (CurrencyMoney)oldValue;
            e.Value = new CurrencyMoney(parsedValue, money.CurrencyCode);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Detaches the callbacks before closing, so a load or save still in progress cannot
            // act on this form.
            bean.OnLoadCompleted = null;
            bean.OnSaveCompleted = null;
            Close();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The delete choice must reach the bean before Save reads it.
            bean.DeletePersonalSettings = deletePersonalSettingsControl.DeletePersonalSettings;
            EnableSaving(false); // On s. completed will activate them
            bean.Save();
        }

        private void groupByComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePaymentSystemTreeList();
        }

        /// <summary>
        /// Group nodes have no Tag, so only leaf nodes, each carrying a limit, can take focus.
        /// </summary>
        private void paymentSystemsTreeList_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            e.CanFocus = e.Node.Tag != null;
        }

        private void paymentSystemsTreeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            ActivateNode(e.Node);
        }

        /// <summary>
        /// Clears every editor first, so a node without a limit leaves an empty, read-only panel
        /// instead of the previous limit's values.
        /// </summary>
        private void ActivateNode(TreeListNode node)
        {
            limitsGroupControl.Text = string.Empty;
            maxDepositTextEdit.EditValue = null;
            minDepositTextEdit.EditValue = null;
            depositNumberTextEdit.EditValue = null;
            depositAmountTextEdit.EditValue = null;
            limitPeriodTextEdit.EditValue = null;

            if (node != null && node.Tag != null)
            {
                DepositLimitsBean.Limit limit = (DepositLimitsBean.Limit)node.Tag;
                minDepositTextEdit.EditValue = limit.MinSingleDepositAmount;
                maxDepositTextEdit.EditValue = limit.MaxSingleDepositAmount;
                depositNumberTextEdit.EditValue = limit.DepositsNumberLimit;
                depositAmountTextEdit.EditValue = limit.DepositsAmountLimit;
                limitPeriodTextEdit.EditValue = limit.LimitPeriod;

                limitsGroupControl.Text = string.Format(Properties.Resources.DEPOSIT_LIMITS_SETTINGS_GROUP_CAPTION, limit.PaymentSystemName, 
                                                        limit.CurrencyName);

                // Refreshes the bold and color markers and the note for the newly shown limit.
                UpdateLimitNote(limit);

                DevExpressControlHelper.SetReadonly(false, limitsGroupControl);
                // Remembers the focus, so UpdatePaymentSystemTreeList can restore it after the
                // grouping changes.
                bean.SelectedLimit = limit;
            }
            else
            {
                DevExpressControlHelper.SetReadonly(true, limitsGroupControl);
            }
        }

        /// <summary>
        /// Picks the note template from which limits are zero, checked in order. Example: count 5,
        /// amount 0, period 0 gives NUMBER_ONLY; count 0, amount 100, period 24 gives
        /// WITHOUT_NUMBER; count 0 and amount 0 give WITHOUT_LIMIT whatever the period is.
        /// </summary>
        private void UpdateLimitNote(DepositLimitsBean.Limit limit)
        {
            UpdateLimitItemStyle(minDepositLayoutControlItem, limit.IsMinSingleDepositAmountChanged, limit.IsMinSingleDepositAmountDefault);
            UpdateLimitItemStyle(maxDepositLayoutControlItem, limit.IsMaxSingleDepositAmountChanged, limit.IsMaxSingleDepositAmountDefault);
            UpdateLimitItemStyle(depositNumberLayoutControlItem, limit.IsDepositsNumberLimitChanged, limit.IsDepositsNumberLimitDefault);
            UpdateLimitItemStyle(depositAmountLayoutControlItem, limit.IsDepositsAmountLimitChanged, limit.IsDepositsAmountLimitDefault);
            UpdateLimitItemStyle(limitPeriodLayoutControlItem, limit.IsLimitPeriodChanged, limit.IsLimitPeriodDefault);

            string note;
            if (limit.DepositsNumberLimit == 0 && limit.DepositsAmountLimit.Value == 0)
            {
                note = Properties.Resources.PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_LIMIT;
            }
            else if (limit.DepositsNumberLimit == 0 && limit.LimitPeriod == 0)
            {
                note = Properties.Resources.PLAYER_DEPOSIT_LIMIT_NOTE_AMOUNT_ONLY;
            }
            else if (limit.DepositsAmountLimit.Value == 0 && limit.LimitPeriod == 0)
            {
                note = Properties.Resources.PLAYER_DEPOSIT_LIMIT_NOTE_NUMBER_ONLY;
            }
            else if (limit.DepositsNumberLimit == 0)
            {
                note = Properties.Resources.PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_NUMBER;
            }
            else if (limit.DepositsAmountLimit.Value == 0)
            {
                note = Properties.Resources.PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_AMOUNT;
            }
            else if (limit.LimitPeriod == 0)
            {
                note = Properties.Resources.PLAYER_DEPOSIT_LIMIT_NOTE_WITHOUT_PERIOD;
            }             
            else
            {
                note = Properties.Resources.PLAYER_DEPOSIT_LIMIT_NOTE;
            }

            // All three values are passed whichever template was chosen; the amount is formatted
            // with the bean's provider.
            noteLabel.Text = string.Format(note, limit.DepositsNumberLimit, limit.DepositsAmountLimit.ToString(bean.FormatProvider), limit.LimitPeriod);
        }

        /// <summary>
        /// All five editors share this handler, so editing any one field writes back the whole
        /// limit.
        /// </summary>
        private void textEdit_Validated(object sender, EventArgs e)
        {
            ApplyAndCheckChanges();
        }

        /// <summary>
        /// Writes all five editors back into the focused limit, which is the same object held in
        /// bean.Limits, so the edit is already part of the bean's data before Save.
        /// </summary>
        private void ApplyAndCheckChanges()
        {
            var focusedNode = paymentSystemsTreeList.FocusedNode;
            if ((focusedNode == null) || (focusedNode.Tag == null))
            {
                return;
            }

            var limit = (DepositLimitsBean.Limit)focusedNode.Tag;

            limit.MinSingleDepositAmount = (CurrencyMoney)minDepositTextEdit.EditValue;
            limit.MaxSingleDepositAmount = (CurrencyMoney)maxDepositTextEdit.EditValue;
            limit.DepositsNumberLimit = (int)depositNumberTextEdit.EditValue;
            limit.DepositsAmountLimit = (CurrencyMoney)depositAmountTextEdit.EditValue;
            limit.LimitPeriod = (int)limitPeriodTextEdit.EditValue;

            UpdateLimitNote(limit);

            // Repaints the leaf and its parent, so NodeCellStyle runs again and the bold and color
            // markers follow the new values.
            paymentSystemsTreeList.InvalidateNode(focusedNode);
            paymentSystemsTreeList.InvalidateNode(focusedNode.ParentNode);
        }

        /// <summary>
        /// Existing styles are checked before a new Font is created, so repeated calls do not
        /// replace a font that already has the right style.
        /// </summary>
        private void UpdateLimitItemStyle(DevExpress.XtraLayout.LayoutControlItem item, bool hasChanges, bool isDefault)
        {
            if (hasChanges)
            {
                if (item.AppearanceItemCaption.Font.Style != FontStyle.Bold)
                {
                    item.AppearanceItemCaption.Font = new System.Drawing.Font(item.AppearanceItemCaption.Font, FontStyle.Bold);
                }
                if (item.Control.Font.Style != FontStyle.Bold)
                {
                    item.Control.Font = new System.Drawing.Font(item.Control.Font, FontStyle.Bold);
                }
            }
            else
            {
                if (item.AppearanceItemCaption.Font.Style == FontStyle.Bold)
                {
                    item.AppearanceItemCaption.Font = new System.Drawing.Font(item.AppearanceItemCaption.Font, FontStyle.Regular);
                }
                if (item.Control.Font.Style == FontStyle.Bold)
                {
                    item.Control.Font = new System.Drawing.Font(item.Control.Font, FontStyle.Regular);
                }
            }
            
            // The color is touched only for personal settings: a value equal to the default loses
            // the highlight and any other value gets it. In common settings the color is left
            // alone.
            if (bean.IsPersonal)
            {
                if (isDefault)
                {
                    item.AppearanceItemCaption.Options.UseForeColor = false;
                    item.Control.ForeColor = Color.Empty;
                }
                else
                {
                    item.AppearanceItemCaption.ForeColor = UserColors.getColorById(9);
                    item.AppearanceItemCaption.Options.UseForeColor = true;
                    item.Control.ForeColor = UserColors.getColorById(9);
                }
            }
        }

        /// <summary>
        /// A leaf node shows its own limit's state. A parent aggregates its children: it is bold if
        /// any child has changes and, in personal mode, highlighted if any child differs from the
        /// default.
        /// </summary>
        private void paymentSystemsTreeList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }

            bool hasChanges = false;
            bool isDefault = true;
            if (e.Node.Tag == null)
            {
                foreach (TreeListNode childNode in e.Node.Nodes)
                {
                    if (childNode.Tag != null)
                    {
                        var limit = (DepositLimitsBean.Limit)childNode.Tag;
                        hasChanges |= limit.HasChanges;
                        // Outside personal mode this term is always true, so isDefault stays true
                        // and only hasChanges can end the loop early.
                        isDefault &= !bean.IsPersonal || limit.IsDefault;
                        // Stops as soon as neither flag can change any more. Example: in common
                        // mode the first changed child ends the loop; in personal mode it ends
                        // once both a changed child and a non-default child have been seen.
                        if (hasChanges && (!bean.IsPersonal || !isDefault))
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                var limit = (DepositLimitsBean.Limit)e.Node.Tag;
                hasChanges = limit.HasChanges;
                isDefault = limit.IsDefault;
            }

            if (hasChanges)
            {
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold);
            }

            // A selected node keeps its selection colors and gets no highlight.
            if (bean.IsPersonal && !isDefault && !e.Node.Selected)
            {
                e.Appearance.ForeColor = UserColors.getColorById(9);
            }
        }

        /// <summary>
        /// Undo restores the limit through ResetToBase; ActivateNode then reloads the editors and
        /// the note from the restored values.
        /// </summary>
        private void undoChangesLink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            var focusedNode = paymentSystemsTreeList.FocusedNode;
            if ((focusedNode == null) || (focusedNode.Tag == null))
            {
                return;
            }

            var limit = (DepositLimitsBean.Limit)focusedNode.Tag;
            limit.ResetToBase();

            ActivateNode(focusedNode);

            paymentSystemsTreeList.InvalidateNode(focusedNode);
            paymentSystemsTreeList.InvalidateNode(focusedNode.ParentNode);
        }

        /// <summary>
        /// Same flow as undo, but it restores the defaults through ResetToDefault. The link is
        /// visible only for editable personal settings.
        /// </summary>
        private void resetToDefaultLink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            var focusedNode = paymentSystemsTreeList.FocusedNode;
            if ((focusedNode == null) || (focusedNode.Tag == null))
            {
                return;
            }

            var limit = (DepositLimitsBean.Limit)focusedNode.Tag;
            limit.ResetToDefault();

            ActivateNode(focusedNode);

            paymentSystemsTreeList.InvalidateNode(focusedNode);
            paymentSystemsTreeList.InvalidateNode(focusedNode.ParentNode);
        }
        #endregion

        #region designer

        /// <summary>
        /// Builds the layout. The tree nodes added here are design-time samples that the public
        /// constructor clears. The three money editors get both the parse and validate handlers;
        /// the count and period editors get only the validate handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.deletePersonalSettingsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI.DeletePersonalSettingsControl();
            this.paymentSystemsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.groupByLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupByComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.paymentSystemsTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.limitsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.resetToDefaultLink = new DevExpress.XtraEditors.HyperLinkEdit();
            this.noteLabel = new DevExpress.XtraEditors.LabelControl();
            this.undoChangesLink = new DevExpress.XtraEditors.HyperLinkEdit();
            this.limitPeriodTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.depositAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.depositNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.maxDepositTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.minDepositTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.minDepositLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.maxDepositLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.depositNumberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.depositAmountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.limitPeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.undoChangesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.depositsSumLimitsLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.singleDepositLimitsLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.noteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.resetToDefaultLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.paymentSystemsGroupControl)).BeginInit();
            this.paymentSystemsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupByComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentSystemsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitsGroupControl)).BeginInit();
            this.limitsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resetToDefaultLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.undoChangesLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitPeriodTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositAmountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxDepositTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDepositTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDepositLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxDepositLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositNumberLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositAmountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitPeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.undoChangesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositsSumLimitsLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleDepositLimitsLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetToDefaultLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(393, 350);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(474, 350);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // deletePersonalSettingsControl
            // 
            this.deletePersonalSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deletePersonalSettingsControl.DeletePersonalSettings = false;
            this.deletePersonalSettingsControl.Location = new System.Drawing.Point(12, 351);
            this.deletePersonalSettingsControl.Name = "deletePersonalSettingsControl";
            this.deletePersonalSettingsControl.Size = new System.Drawing.Size(375, 24);
            this.deletePersonalSettingsControl.TabIndex = 4;
            // 
            // paymentSystemsGroupControl
            // 
            this.paymentSystemsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.paymentSystemsGroupControl.Controls.Add(this.groupByLabel);
            this.paymentSystemsGroupControl.Controls.Add(this.groupByComboBox);
            this.paymentSystemsGroupControl.Controls.Add(this.paymentSystemsTreeList);
            this.paymentSystemsGroupControl.Location = new System.Drawing.Point(12, 12);
            this.paymentSystemsGroupControl.Name = "paymentSystemsGroupControl";
            this.paymentSystemsGroupControl.Size = new System.Drawing.Size(214, 331);
            this.paymentSystemsGroupControl.TabIndex = 5;
            this.paymentSystemsGroupControl.Text = "Payment Systems";
            // 
            // groupByLabel
            // 
            this.groupByLabel.Location = new System.Drawing.Point(5, 30);
            this.groupByLabel.Name = "groupByLabel";
            this.groupByLabel.Size = new System.Drawing.Size(48, 13);
            this.groupByLabel.TabIndex = 2;
            this.groupByLabel.Text = "Group by:";
            // 
            // groupByComboBox
            // 
            this.groupByComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupByComboBox.Location = new System.Drawing.Point(59, 27);
            this.groupByComboBox.Name = "groupByComboBox";
            this.groupByComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.groupByComboBox.Properties.Items.AddRange(new object[] {
            "Payment system",
            "Currency"});
            this.groupByComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.groupByComboBox.Size = new System.Drawing.Size(150, 20);
            this.groupByComboBox.TabIndex = 1;
            this.groupByComboBox.SelectedIndexChanged += new System.EventHandler(this.groupByComboBox_SelectedIndexChanged);
            // 
            // paymentSystemsTreeList
            // 
            this.paymentSystemsTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paymentSystemsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn});
            this.paymentSystemsTreeList.Location = new System.Drawing.Point(5, 53);
            this.paymentSystemsTreeList.Name = "paymentSystemsTreeList";
            this.paymentSystemsTreeList.BeginUnboundLoad();
            this.paymentSystemsTreeList.AppendNode(new object[] {
            "Qiwi"}, -1);
            this.paymentSystemsTreeList.AppendNode(new object[] {
            "Euro"}, 0);
            this.paymentSystemsTreeList.AppendNode(new object[] {
            "U.S. Dollars"}, 0);
            this.paymentSystemsTreeList.AppendNode(new object[] {
            "Indian rupee"}, 0);
            this.paymentSystemsTreeList.AppendNode(new object[] {
            "Moneybookers"}, -1);
            this.paymentSystemsTreeList.AppendNode(new object[] {
            "Euro"}, 4);
            this.paymentSystemsTreeList.EndUnboundLoad();
            this.paymentSystemsTreeList.OptionsBehavior.Editable = false;
            this.paymentSystemsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.paymentSystemsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.paymentSystemsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.paymentSystemsTreeList.OptionsView.ExpandButtonCentered = false;
            this.paymentSystemsTreeList.OptionsView.ShowColumns = false;
            this.paymentSystemsTreeList.OptionsView.ShowHorzLines = false;
            this.paymentSystemsTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.paymentSystemsTreeList.OptionsView.ShowIndicator = false;
            this.paymentSystemsTreeList.OptionsView.ShowVertLines = false;
            this.paymentSystemsTreeList.Size = new System.Drawing.Size(204, 273);
            this.paymentSystemsTreeList.TabIndex = 0;
            this.paymentSystemsTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.paymentSystemsTreeList_NodeCellStyle);
            this.paymentSystemsTreeList.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.paymentSystemsTreeList_BeforeFocusNode);
            this.paymentSystemsTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.paymentSystemsTreeList_FocusedNodeChanged);
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "Caption";
            this.nameColumn.FieldName = "Caption";
            this.nameColumn.MinWidth = 52;
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowMove = false;
            this.nameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameColumn.OptionsColumn.AllowSize = false;
            this.nameColumn.OptionsColumn.ReadOnly = true;
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            // 
            // limitsGroupControl
            // 
            this.limitsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.limitsGroupControl.Controls.Add(this.layoutControl1);
            this.limitsGroupControl.Location = new System.Drawing.Point(232, 12);
            this.limitsGroupControl.Name = "limitsGroupControl";
            this.limitsGroupControl.Size = new System.Drawing.Size(317, 332);
            this.limitsGroupControl.TabIndex = 6;
            this.limitsGroupControl.Text = "Limits for payment system";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.resetToDefaultLink);
            this.layoutControl1.Controls.Add(this.noteLabel);
            this.layoutControl1.Controls.Add(this.undoChangesLink);
            this.layoutControl1.Controls.Add(this.limitPeriodTextEdit);
            this.layoutControl1.Controls.Add(this.depositAmountTextEdit);
            this.layoutControl1.Controls.Add(this.depositNumberTextEdit);
            this.layoutControl1.Controls.Add(this.maxDepositTextEdit);
            this.layoutControl1.Controls.Add(this.minDepositTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 21);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(313, 309);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // resetToDefaultLink
            // 
            this.resetToDefaultLink.EditValue = "Reset to default";
            this.resetToDefaultLink.Location = new System.Drawing.Point(143, 285);
            this.resetToDefaultLink.Name = "resetToDefaultLink";
            this.resetToDefaultLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.resetToDefaultLink.Properties.Appearance.Options.UseBackColor = true;
            this.resetToDefaultLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.resetToDefaultLink.Size = new System.Drawing.Size(84, 18);
            this.resetToDefaultLink.StyleController = this.layoutControl1;
            this.resetToDefaultLink.TabIndex = 13;
            this.resetToDefaultLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.resetToDefaultLink_OpenLink);
            // 
            // noteLabel
            // 
            this.noteLabel.AllowHtmlString = true;
            this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.noteLabel.Location = new System.Drawing.Point(6, 206);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(301, 26);
            this.noteLabel.StyleController = this.layoutControl1;
            this.noteLabel.TabIndex = 12;
            this.noteLabel.Text = "<b>Note:</b> Player can deposit no more then X time(s) in total amount of Y for every Z hours.";
            // 
            // undoChangesLink
            // 
            this.undoChangesLink.EditValue = "Undo changes";
            this.undoChangesLink.Location = new System.Drawing.Point(231, 285);
            this.undoChangesLink.Name = "undoChangesLink";
            this.undoChangesLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.undoChangesLink.Properties.Appearance.Options.UseBackColor = true;
            this.undoChangesLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.undoChangesLink.Size = new System.Drawing.Size(76, 18);
            this.undoChangesLink.StyleController = this.layoutControl1;
            this.undoChangesLink.TabIndex = 11;
            this.undoChangesLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.undoChangesLink_OpenLink);
            // 
            // limitPeriodTextEdit
            // 
            this.limitPeriodTextEdit.Location = new System.Drawing.Point(164, 169);
            this.limitPeriodTextEdit.Name = "limitPeriodTextEdit";
            this.limitPeriodTextEdit.Size = new System.Drawing.Size(111, 20);
            this.limitPeriodTextEdit.StyleController = this.layoutControl1;
            this.limitPeriodTextEdit.TabIndex = 10;
            this.limitPeriodTextEdit.Validated += new System.EventHandler(this.textEdit_Validated);
            // 
            // depositAmountTextEdit
            // 
            this.depositAmountTextEdit.Location = new System.Drawing.Point(164, 145);
            this.depositAmountTextEdit.Name = "depositAmountTextEdit";
            this.depositAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.depositAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.depositAmountTextEdit.Size = new System.Drawing.Size(111, 20);
            this.depositAmountTextEdit.StyleController = this.layoutControl1;
            this.depositAmountTextEdit.TabIndex = 9;
            this.depositAmountTextEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.moneyTextEdit_ParseEditValue);
            this.depositAmountTextEdit.Validated += new System.EventHandler(this.textEdit_Validated);
            // 
            // depositNumberTextEdit
            // 
            this.depositNumberTextEdit.Location = new System.Drawing.Point(164, 121);
            this.depositNumberTextEdit.Name = "depositNumberTextEdit";
            this.depositNumberTextEdit.Size = new System.Drawing.Size(111, 20);
            this.depositNumberTextEdit.StyleController = this.layoutControl1;
            this.depositNumberTextEdit.TabIndex = 8;
            this.depositNumberTextEdit.Validated += new System.EventHandler(this.textEdit_Validated);
            // 
            // maxDepositTextEdit
            // 
            this.maxDepositTextEdit.Location = new System.Drawing.Point(164, 47);
            this.maxDepositTextEdit.Name = "maxDepositTextEdit";
            this.maxDepositTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.maxDepositTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.maxDepositTextEdit.Size = new System.Drawing.Size(111, 20);
            this.maxDepositTextEdit.StyleController = this.layoutControl1;
            this.maxDepositTextEdit.TabIndex = 6;
            this.maxDepositTextEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.moneyTextEdit_ParseEditValue);
            this.maxDepositTextEdit.Validated += new System.EventHandler(this.textEdit_Validated);
            // 
            // minDepositTextEdit
            // 
            this.minDepositTextEdit.Location = new System.Drawing.Point(164, 23);
            this.minDepositTextEdit.Name = "minDepositTextEdit";
            this.minDepositTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.minDepositTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.minDepositTextEdit.Size = new System.Drawing.Size(111, 20);
            this.minDepositTextEdit.StyleController = this.layoutControl1;
            this.minDepositTextEdit.TabIndex = 5;
            this.minDepositTextEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.moneyTextEdit_ParseEditValue);
            this.minDepositTextEdit.Validated += new System.EventHandler(this.textEdit_Validated);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.minDepositLayoutControlItem,
            this.maxDepositLayoutControlItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.depositNumberLayoutControlItem,
            this.depositAmountLayoutControlItem,
            this.limitPeriodLayoutControlItem,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.undoChangesLayoutControlItem,
            this.depositsSumLimitsLabelItem,
            this.singleDepositLimitsLabelItem,
            this.noteLayoutControlItem,
            this.emptySpaceItem7,
            this.resetToDefaultLayoutControlItem,
            this.emptySpaceItem8,
            this.emptySpaceItem9,
            this.simpleSeparator1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(313, 309);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // minDepositLayoutControlItem
            // 
            this.minDepositLayoutControlItem.Control = this.minDepositTextEdit;
            this.minDepositLayoutControlItem.CustomizationFormText = "Min Single Deposit Amount";
            this.minDepositLayoutControlItem.Location = new System.Drawing.Point(21, 17);
            this.minDepositLayoutControlItem.Name = "minDepositLayoutControlItem";
            this.minDepositLayoutControlItem.Size = new System.Drawing.Size(252, 24);
            this.minDepositLayoutControlItem.Text = "Min Single Deposit Amount:";
            this.minDepositLayoutControlItem.TextSize = new System.Drawing.Size(134, 13);
            // 
            // maxDepositLayoutControlItem
            // 
            this.maxDepositLayoutControlItem.Control = this.maxDepositTextEdit;
            this.maxDepositLayoutControlItem.CustomizationFormText = "Max Single Deposit Amount:";
            this.maxDepositLayoutControlItem.Location = new System.Drawing.Point(21, 41);
            this.maxDepositLayoutControlItem.Name = "maxDepositLayoutControlItem";
            this.maxDepositLayoutControlItem.Size = new System.Drawing.Size(252, 24);
            this.maxDepositLayoutControlItem.Text = "Max Single Deposit Amount:";
            this.maxDepositLayoutControlItem.TextSize = new System.Drawing.Size(134, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(21, 65);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 16);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 16);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(252, 16);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 83);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 15);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 15);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(305, 15);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // depositNumberLayoutControlItem
            // 
            this.depositNumberLayoutControlItem.Control = this.depositNumberTextEdit;
            this.depositNumberLayoutControlItem.CustomizationFormText = "Deposit Number:";
            this.depositNumberLayoutControlItem.Location = new System.Drawing.Point(21, 115);
            this.depositNumberLayoutControlItem.Name = "depositNumberLayoutControlItem";
            this.depositNumberLayoutControlItem.Size = new System.Drawing.Size(252, 24);
            this.depositNumberLayoutControlItem.Text = "Deposit Number:";
            this.depositNumberLayoutControlItem.TextSize = new System.Drawing.Size(134, 13);
            // 
            // depositAmountLayoutControlItem
            // 
            this.depositAmountLayoutControlItem.Control = this.depositAmountTextEdit;
            this.depositAmountLayoutControlItem.CustomizationFormText = "Deposit Amount:";
            this.depositAmountLayoutControlItem.Location = new System.Drawing.Point(21, 139);
            this.depositAmountLayoutControlItem.Name = "depositAmountLayoutControlItem";
            this.depositAmountLayoutControlItem.Size = new System.Drawing.Size(252, 24);
            this.depositAmountLayoutControlItem.Text = "Deposit Amount:";
            this.depositAmountLayoutControlItem.TextSize = new System.Drawing.Size(134, 13);
            // 
            // limitPeriodLayoutControlItem
            // 
            this.limitPeriodLayoutControlItem.Control = this.limitPeriodTextEdit;
            this.limitPeriodLayoutControlItem.CustomizationFormText = "Limit Period, h:";
            this.limitPeriodLayoutControlItem.Location = new System.Drawing.Point(21, 163);
            this.limitPeriodLayoutControlItem.Name = "limitPeriodLayoutControlItem";
            this.limitPeriodLayoutControlItem.Size = new System.Drawing.Size(252, 24);
            this.limitPeriodLayoutControlItem.Text = "Limit Period, h:";
            this.limitPeriodLayoutControlItem.TextSize = new System.Drawing.Size(134, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 115);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(21, 72);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 17);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(21, 64);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 187);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(305, 13);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 230);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(305, 49);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // undoChangesLayoutControlItem
            // 
            this.undoChangesLayoutControlItem.Control = this.undoChangesLink;
            this.undoChangesLayoutControlItem.CustomizationFormText = "undoChangesLayoutControlItem";
            this.undoChangesLayoutControlItem.Location = new System.Drawing.Point(225, 279);
            this.undoChangesLayoutControlItem.MaxSize = new System.Drawing.Size(80, 22);
            this.undoChangesLayoutControlItem.MinSize = new System.Drawing.Size(80, 22);
            this.undoChangesLayoutControlItem.Name = "undoChangesLayoutControlItem";
            this.undoChangesLayoutControlItem.Size = new System.Drawing.Size(80, 22);
            this.undoChangesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.undoChangesLayoutControlItem.Text = "undoChangesLayoutControlItem";
            this.undoChangesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.undoChangesLayoutControlItem.TextToControlDistance = 0;
            this.undoChangesLayoutControlItem.TextVisible = false;
            // 
            // depositsSumLimitsLabelItem
            // 
            this.depositsSumLimitsLabelItem.AllowHotTrack = false;
            this.depositsSumLimitsLabelItem.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.depositsSumLimitsLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this.depositsSumLimitsLabelItem.CustomizationFormText = "Deposits Sum Limits";
            this.depositsSumLimitsLabelItem.Location = new System.Drawing.Point(0, 98);
            this.depositsSumLimitsLabelItem.Name = "depositsSumLimitsLabelItem";
            this.depositsSumLimitsLabelItem.Size = new System.Drawing.Size(305, 17);
            this.depositsSumLimitsLabelItem.Text = "Deposits Sum Limits";
            this.depositsSumLimitsLabelItem.TextSize = new System.Drawing.Size(134, 13);
            // 
            // singleDepositLimitsLabelItem
            // 
            this.singleDepositLimitsLabelItem.AllowHotTrack = false;
            this.singleDepositLimitsLabelItem.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.singleDepositLimitsLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this.singleDepositLimitsLabelItem.CustomizationFormText = "Single Deposit Limits";
            this.singleDepositLimitsLabelItem.Location = new System.Drawing.Point(0, 0);
            this.singleDepositLimitsLabelItem.Name = "singleDepositLimitsLabelItem";
            this.singleDepositLimitsLabelItem.Size = new System.Drawing.Size(305, 17);
            this.singleDepositLimitsLabelItem.Text = "Single Deposit Limits";
            this.singleDepositLimitsLabelItem.TextSize = new System.Drawing.Size(134, 13);
            // 
            // noteLayoutControlItem
            // 
            this.noteLayoutControlItem.Control = this.noteLabel;
            this.noteLayoutControlItem.CustomizationFormText = "Note";
            this.noteLayoutControlItem.Location = new System.Drawing.Point(0, 200);
            this.noteLayoutControlItem.Name = "noteLayoutControlItem";
            this.noteLayoutControlItem.Size = new System.Drawing.Size(305, 30);
            this.noteLayoutControlItem.Text = "Note";
            this.noteLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.noteLayoutControlItem.TextToControlDistance = 0;
            this.noteLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 279);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(137, 22);
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // resetToDefaultLayoutControlItem
            // 
            this.resetToDefaultLayoutControlItem.Control = this.resetToDefaultLink;
            this.resetToDefaultLayoutControlItem.CustomizationFormText = "resetToDefaultLayoutControlItem";
            this.resetToDefaultLayoutControlItem.Location = new System.Drawing.Point(137, 279);
            this.resetToDefaultLayoutControlItem.MaxSize = new System.Drawing.Size(88, 22);
            this.resetToDefaultLayoutControlItem.MinSize = new System.Drawing.Size(88, 22);
            this.resetToDefaultLayoutControlItem.Name = "resetToDefaultLayoutControlItem";
            this.resetToDefaultLayoutControlItem.Size = new System.Drawing.Size(88, 22);
            this.resetToDefaultLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.resetToDefaultLayoutControlItem.Text = "resetToDefaultLayoutControlItem";
            this.resetToDefaultLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.resetToDefaultLayoutControlItem.TextToControlDistance = 0;
            this.resetToDefaultLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(273, 17);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(32, 64);
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(273, 115);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(32, 72);
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 81);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(305, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // DepositLimitsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(561, 385);
            this.Controls.Add(this.limitsGroupControl);
            this.Controls.Add(this.paymentSystemsGroupControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.deletePersonalSettingsControl);
            this.MinimumSize = new System.Drawing.Size(480, 390);
            this.Name = "DepositLimitsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "DepositLimitsForm";
            this.Load += new System.EventHandler(this.DepositLimitsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.paymentSystemsGroupControl)).EndInit();
            this.paymentSystemsGroupControl.ResumeLayout(false);
            this.paymentSystemsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupByComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentSystemsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitsGroupControl)).EndInit();
            this.limitsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resetToDefaultLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.undoChangesLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitPeriodTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositAmountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxDepositTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDepositTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDepositLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxDepositLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositNumberLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositAmountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitPeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.undoChangesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositsSumLimitsLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleDepositLimitsLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetToDefaultLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created by InitializeComponent. The LayoutControlItems for the five limit
        /// fields are restyled by UpdateLimitItemStyle, and resetToDefaultLayoutControlItem is
        /// hidden or shown by the constructor.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DeletePersonalSettingsControl deletePersonalSettingsControl;
        private DevExpress.XtraEditors.GroupControl paymentSystemsGroupControl;
        private DevExpress.XtraEditors.GroupControl limitsGroupControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit limitPeriodTextEdit;
        private DevExpress.XtraEditors.TextEdit depositAmountTextEdit;
        private DevExpress.XtraEditors.TextEdit depositNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit maxDepositTextEdit;
        private DevExpress.XtraEditors.TextEdit minDepositTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem minDepositLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem maxDepositLayoutControlItem;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem depositNumberLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem depositAmountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem limitPeriodLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.HyperLinkEdit undoChangesLink;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem undoChangesLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem depositsSumLimitsLabelItem;
        private DevExpress.XtraLayout.SimpleLabelItem singleDepositLimitsLabelItem;
        private DevExpress.XtraTreeList.TreeList paymentSystemsTreeList;
        private DevExpress.XtraEditors.LabelControl noteLabel;
        private DevExpress.XtraLayout.LayoutControlItem noteLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.LabelControl groupByLabel;
        private DevExpress.XtraEditors.ComboBoxEdit groupByComboBox;
        private DevExpress.XtraEditors.HyperLinkEdit resetToDefaultLink;
        private DevExpress.XtraLayout.LayoutControlItem resetToDefaultLayoutControlItem;
        private TreeListColumn nameColumn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;

        #endregion
    }
}
