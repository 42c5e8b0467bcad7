/*
 * DevExpress user control that edits a BLPlayerDepositLimitsFilter. Init copies the filter's limit
 * range, limit-type items, ShowAll flag and faces into the editors, and Save validates them and
 * writes them back. The radio group picks "Show all" (index 0) or "Show" (index 1); only the
 * second mode uses the panel with the limit-type combo and the from/to amount editors. Init has to
 * run before Save, because Save writes through the filter stored by Init.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using static Com.Torsatra.ServiceManager.Reports.Base.LocalValidityMasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits
{
	internal class PlayerDepositLimitsFilterControl : XtraUserControl
	{
		/// <summary>
		/// Assigned in Init; Save dereferences it.
		/// </summary>
		private BLPlayerDepositLimitsFilter _filter;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The panel holding the limit editors is created disabled; only
		/// radioGroup_SelectedIndexChanged switches it.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.limitTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.limitAmountLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.limitTypeCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			this.currencyLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.panelControl = new DevExpress.XtraEditors.PanelControl();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.separatorLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.limitAmountFromTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.limitAmountToTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
			this.faceLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.facesCheckedComboBoxEdit = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedCheckedComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.limitTypeCheckedComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
			this.panelControl.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.limitAmountFromTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.limitAmountToTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.facesCheckedComboBoxEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// radioGroup
			// 
			this.radioGroup.Location = new System.Drawing.Point(0, 25);
			this.radioGroup.Name = "radioGroup";
			this.radioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radioGroup.Properties.Appearance.Options.UseBackColor = true;
			this.radioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Show all"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Show")});
			this.radioGroup.Size = new System.Drawing.Size(160, 46);
			this.radioGroup.TabIndex = 0;
			this.radioGroup.SelectedIndexChanged += new System.EventHandler(this.radioGroup_SelectedIndexChanged);
			// 
			// limitTypeLabelControl
			// 
			this.limitTypeLabelControl.Location = new System.Drawing.Point(3, 4);
			this.limitTypeLabelControl.Name = "limitTypeLabelControl";
			this.limitTypeLabelControl.Size = new System.Drawing.Size(46, 13);
			this.limitTypeLabelControl.TabIndex = 0;
			this.limitTypeLabelControl.Text = "Limit type";
			// 
			// limitAmountLabelControl
			// 
			this.limitAmountLabelControl.Location = new System.Drawing.Point(3, 29);
			this.limitAmountLabelControl.Name = "limitAmountLabelControl";
			this.limitAmountLabelControl.Size = new System.Drawing.Size(60, 13);
			this.limitAmountLabelControl.TabIndex = 2;
			this.limitAmountLabelControl.Text = "Limit amount";
			// 
			// limitTypeCheckedComboBoxEdit
			// 
			this.limitTypeCheckedComboBoxEdit.EditValue = "";
			this.limitTypeCheckedComboBoxEdit.Location = new System.Drawing.Point(70, 1);
			this.limitTypeCheckedComboBoxEdit.Name = "limitTypeCheckedComboBoxEdit";
			this.limitTypeCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.limitTypeCheckedComboBoxEdit.Size = new System.Drawing.Size(200, 20);
			this.limitTypeCheckedComboBoxEdit.TabIndex = 1;
			// 
			// currencyLabelControl
			// 
			this.currencyLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.currencyLabelControl.Location = new System.Drawing.Point(274, 29);
			this.currencyLabelControl.Name = "currencyLabelControl";
			this.currencyLabelControl.Size = new System.Drawing.Size(42, 13);
			this.currencyLabelControl.TabIndex = 4;
			this.currencyLabelControl.Text = "currency";
			// 
			// panelControl
			// 
			this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl.Controls.Add(this.tableLayoutPanel);
			this.panelControl.Controls.Add(this.limitAmountLabelControl);
			this.panelControl.Controls.Add(this.currencyLabelControl);
			this.panelControl.Controls.Add(this.limitTypeLabelControl);
			this.panelControl.Controls.Add(this.limitTypeCheckedComboBoxEdit);
			this.panelControl.Enabled = false;
			this.panelControl.Location = new System.Drawing.Point(17, 71);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(320, 49);
			this.panelControl.TabIndex = 1;
			this.panelControl.UseDisabledStatePainter = false;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.separatorLabelControl, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.limitAmountFromTextEdit, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.limitAmountToTextEdit, 2, 0);
			this.tableLayoutPanel.Location = new System.Drawing.Point(70, 26);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(199, 21);
			this.tableLayoutPanel.TabIndex = 3;
			// 
			// separatorLabelControl
			// 
			this.separatorLabelControl.Location = new System.Drawing.Point(97, 3);
			this.separatorLabelControl.Name = "separatorLabelControl";
			this.separatorLabelControl.Size = new System.Drawing.Size(4, 13);
			this.separatorLabelControl.TabIndex = 1;
			this.separatorLabelControl.Text = ":";
			// 
			// limitAmountFromTextEdit
			// 
			this.limitAmountFromTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.limitAmountFromTextEdit.Location = new System.Drawing.Point(0, 0);
			this.limitAmountFromTextEdit.Margin = new System.Windows.Forms.Padding(0);
			this.limitAmountFromTextEdit.Name = "limitAmountFromTextEdit";
			this.limitAmountFromTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.limitAmountFromTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.limitAmountFromTextEdit.Size = new System.Drawing.Size(94, 20);
			this.limitAmountFromTextEdit.TabIndex = 0;
			this.limitAmountFromTextEdit.Validated += new System.EventHandler(this.limitAmountFromTextEdit_Validated);
			// 
			// limitAmountToTextEdit
			// 
			this.limitAmountToTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.limitAmountToTextEdit.Location = new System.Drawing.Point(104, 0);
			this.limitAmountToTextEdit.Margin = new System.Windows.Forms.Padding(0);
			this.limitAmountToTextEdit.Name = "limitAmountToTextEdit";
			this.limitAmountToTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.limitAmountToTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.limitAmountToTextEdit.Size = new System.Drawing.Size(95, 20);
			this.limitAmountToTextEdit.TabIndex = 2;
			// 
			// dxValidationProvider
			// 
			this.dxValidationProvider.ValidateHiddenControls = false;
			// 
			// faceLabelControl
			// 
			this.faceLabelControl.Location = new System.Drawing.Point(3, 6);
			this.faceLabelControl.Name = "faceLabelControl";
			this.faceLabelControl.Size = new System.Drawing.Size(23, 13);
			this.faceLabelControl.TabIndex = 2;
			this.faceLabelControl.Text = "Face";
			// 
			// facesCheckedComboBoxEdit
			// 
			this.facesCheckedComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.facesCheckedComboBoxEdit.Location = new System.Drawing.Point(87, 3);
			this.facesCheckedComboBoxEdit.Name = "facesCheckedComboBoxEdit";
			this.facesCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.facesCheckedComboBoxEdit.Size = new System.Drawing.Size(199, 20);
			this.facesCheckedComboBoxEdit.TabIndex = 3;
			// 
			// PlayerDepositLimitsFilterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.facesCheckedComboBoxEdit);
			this.Controls.Add(this.faceLabelControl);
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this.radioGroup);
			this.Name = "PlayerDepositLimitsFilterControl";
			this.Size = new System.Drawing.Size(337, 120);
			((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.limitTypeCheckedComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
			this.panelControl.ResumeLayout(false);
			this.panelControl.PerformLayout();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.limitAmountFromTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.limitAmountToTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.facesCheckedComboBoxEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.RadioGroup radioGroup;
		private DevExpress.XtraEditors.LabelControl limitTypeLabelControl;
		private DevExpress.XtraEditors.LabelControl limitAmountLabelControl;
		private DevExpress.XtraEditors.CheckedComboBoxEdit limitTypeCheckedComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl currencyLabelControl;
		private DevExpress.XtraEditors.PanelControl panelControl;
		private DevExpress.XtraEditors.TextEdit limitAmountFromTextEdit;
		private DevExpress.XtraEditors.LabelControl separatorLabelControl;
		private DevExpress.XtraEditors.TextEdit limitAmountToTextEdit;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private DevExpress.XtraEditors.LabelControl faceLabelControl;
		private Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedCheckedComboBoxEdit facesCheckedComboBoxEdit;

		/// <summary>
		/// Selects all text when an amount editor gains focus. BeginInvoke queues the selection on
		/// the control's message loop, so it runs after the Enter handling has finished. Editors
		/// that are not a TextEdit are left untouched.
		/// </summary>
		private static void SelectText(BaseEdit textEdit)
		{
			if (textEdit is TextEdit textBox)
				textBox.BeginInvoke((MethodInvoker) delegate
				{
					textBox.SelectionStart = 0;
					textBox.SelectionLength = textBox.Text.Length;
				});
		}

		public PlayerDepositLimitsFilterControl()
		{
			InitializeComponent();

			// Prepares the combo before Init fills it with limit-type items.
			CheckedComboHelper.InitCheckedComboBoxEdit(limitTypeCheckedComboBoxEdit);

			DevExpressControlHelper.IncludeBarManager(this);

			limitAmountFromTextEdit.Properties.NullText = Resources.NULL_TEXT;
			limitAmountFromTextEdit.Enter += (sender, args) => SelectText(limitAmountFromTextEdit);

			limitAmountToTextEdit.Properties.NullText = Resources.NULL_TEXT;
			limitAmountToTextEdit.Enter += (sender, args) => SelectText(limitAmountToTextEdit);

			var lValidityData = Currency;

			// Both amount editors share the Currency mask from LocalValidityMasks.
			DevExpressControlHelper.SetTextEditMask(limitAmountFromTextEdit, lValidityData, true, true);
			DevExpressControlHelper.SetTextEditMask(limitAmountToTextEdit, lValidityData, true, true);

			// The only validation rule is a RangeValidationRule attached to the "from" editor that
			// compares it against the "to" editor.
			dxValidationProvider.SetValidationRule(limitAmountFromTextEdit,
				new RangeValidationRule(limitAmountToTextEdit));
		}

		#region Filter properties

		/// <summary>
		/// Assumes the mask leaves either a decimal or null in EditValue, since the cast fails on
		/// any other type.
		/// </summary>
		private decimal? LimitAmountFrom => (decimal?)limitAmountFromTextEdit.EditValue;

		private decimal? LimitAmountTo => (decimal?)limitAmountToTextEdit.EditValue;

		#endregion


		public void Init(string currency, BLPlayerDepositLimitsFilter filter)
		{
			this._filter = filter;

			currencyLabelControl.Text = currency;

			limitAmountFromTextEdit.EditValue = filter.Limits.From;
			limitAmountToTextEdit.EditValue = filter.Limits.To;

			CheckedComboHelper.AddComboDictionaryItems<BLBaseGUID>(filter.LimitTypes, limitTypeCheckedComboBoxEdit);

			// Changing SelectedIndex raises SelectedIndexChanged when the index actually differs,
			// which enables or disables the limit panel.
			ShowAll = filter.ShowAll;

			facesCheckedComboBoxEdit.AddItems(filter.Faces.GroupedItems);
			Faces = filter.Faces.SelectedItems;
		}

		/// <summary>
		/// Index 0 is "Show all", index 1 is "Show".
		/// </summary>
		private bool ShowAll
		{
			get { return radioGroup.SelectedIndex == 0; }
			set { radioGroup.SelectedIndex = (value ? 0 : 1); }
		}

		private IReadOnlyList<string> Faces
		{
			get { return facesCheckedComboBoxEdit.GetSelectedItems<string>(); }
			set { facesCheckedComboBoxEdit.SetSelectedItems(value); }
		}
		/// <summary>
		/// Clears any range error shown on the "from" editor so that no stale error mark remains
		/// after switching modes.
		/// </summary>
		private void radioGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			panelControl.Enabled = !ShowAll;
			dxValidationProvider.RemoveControlError(limitAmountFromTextEdit);
		}

		/// <summary>
		/// Re-runs validation when the user leaves the "from" editor, so a range error shows at
		/// once instead of only on Save.
		/// </summary>
		private void limitAmountFromTextEdit_Validated(object sender, EventArgs e)
		{
			dxValidationProvider.Validate((Control) sender);
		}

		/// <summary>
		/// Returns false without touching the filter when validation fails; validation runs in both
		/// modes. Faces are always saved. In "Show all" mode the previous limits and limit types
		/// are left in the filter, and CreateTransport does not send them.
		/// </summary>
		public bool Save()
		{
			if (!dxValidationProvider.Validate())
				return false;

			_filter.Faces.SelectItems(Faces, false);

			if (ShowAll)
			{
				_filter.ShowAll = true;
			}
			else
			{
				_filter.Limits.From = LimitAmountFrom;
				_filter.Limits.To = LimitAmountTo;
				CheckedComboHelper.SelectItems<BLBaseGUID>(_filter.LimitTypes, limitTypeCheckedComboBoxEdit);
				_filter.ShowAll = false;
			}

			return true;
			
		}
	}
}
