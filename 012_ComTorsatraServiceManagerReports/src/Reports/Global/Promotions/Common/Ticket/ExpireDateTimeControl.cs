/*
 * Lets the user choose how a locked bonus expires: either at a fixed UTC date and time, or after a
 * number of period units. Two hyperlinks ("on" and "after") switch between a date panel and a
 * period panel, and only one is visible at a time. A check box enables or disables every editor.
 * Init loads a BLExpiration and fills the unit combo. UpdateSettings later writes back only the
 * values of the mode the user left visible, so it returns the Init values plus any user edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
	class ExpireDateTimeControl : UserControl
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.expirationFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.expirationDatePanelControl = new DevExpress.XtraEditors.PanelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.expirationTimeEdit = new DevExpress.XtraEditors.TimeEdit();
			this.expirationDateHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
			this.atLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.expirationDateEdit = new DevExpress.XtraEditors.DateEdit();
			this.expirationPeriodPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.expirationPeriodUnitComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.expirationPeriodHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
			this.expirationPeriodTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.unreleasedBonusCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.expirationFlowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.expirationDatePanelControl)).BeginInit();
			this.expirationDatePanelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.expirationTimeEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateHyperLinkEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationPeriodPanelControl)).BeginInit();
			this.expirationPeriodPanelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.expirationPeriodUnitComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationPeriodHyperLinkEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationPeriodTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unreleasedBonusCheckEdit.Properties)).BeginInit();
			this.flowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// expirationFlowLayoutPanel
			// 
			this.expirationFlowLayoutPanel.AutoSize = true;
			this.expirationFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.expirationFlowLayoutPanel.Controls.Add(this.expirationDatePanelControl);
			this.expirationFlowLayoutPanel.Controls.Add(this.expirationPeriodPanelControl);
			this.expirationFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.expirationFlowLayoutPanel.Location = new System.Drawing.Point(140, 3);
			this.expirationFlowLayoutPanel.Name = "expirationFlowLayoutPanel";
			this.expirationFlowLayoutPanel.Size = new System.Drawing.Size(236, 45);
			this.expirationFlowLayoutPanel.TabIndex = 1;
			this.expirationFlowLayoutPanel.WrapContents = false;
			// 
			// expirationDatePanelControl
			// 
			this.expirationDatePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.expirationDatePanelControl.Controls.Add(this.labelControl1);
			this.expirationDatePanelControl.Controls.Add(this.expirationTimeEdit);
			this.expirationDatePanelControl.Controls.Add(this.expirationDateHyperLinkEdit);
			this.expirationDatePanelControl.Controls.Add(this.atLabelControl);
			this.expirationDatePanelControl.Controls.Add(this.expirationDateEdit);
			this.expirationDatePanelControl.Location = new System.Drawing.Point(0, 0);
			this.expirationDatePanelControl.Margin = new System.Windows.Forms.Padding(0);
			this.expirationDatePanelControl.Name = "expirationDatePanelControl";
			this.expirationDatePanelControl.Size = new System.Drawing.Size(236, 24);
			this.expirationDatePanelControl.TabIndex = 0;
			this.expirationDatePanelControl.UseDisabledStatePainter = false;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(210, 4);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(20, 13);
			this.labelControl1.TabIndex = 4;
			this.labelControl1.Text = "UTC";
			// 
			// expirationTimeEdit
			// 
			this.expirationTimeEdit.EditValue = new System.DateTime(2018, 10, 18, 0, 0, 0, 0);
			this.expirationTimeEdit.Location = new System.Drawing.Point(134, 0);
			this.expirationTimeEdit.Name = "expirationTimeEdit";
			this.expirationTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.expirationTimeEdit.Properties.Mask.EditMask = "HH:mm";
			this.expirationTimeEdit.Size = new System.Drawing.Size(72, 20);
			this.expirationTimeEdit.TabIndex = 3;
			// 
			// expirationDateHyperLinkEdit
			// 
			this.expirationDateHyperLinkEdit.EditValue = "on";
			this.expirationDateHyperLinkEdit.Location = new System.Drawing.Point(0, 1);
			this.expirationDateHyperLinkEdit.Name = "expirationDateHyperLinkEdit";
			this.expirationDateHyperLinkEdit.Properties.AllowFocused = false;
			this.expirationDateHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.expirationDateHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.expirationDateHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.expirationDateHyperLinkEdit.Size = new System.Drawing.Size(20, 18);
			this.expirationDateHyperLinkEdit.TabIndex = 0;
			this.expirationDateHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.expirationDateHyperLinkEdit_OpenLink);
			// 
			// atLabelControl
			// 
			this.atLabelControl.Location = new System.Drawing.Point(121, 3);
			this.atLabelControl.Name = "atLabelControl";
			this.atLabelControl.Size = new System.Drawing.Size(10, 13);
			this.atLabelControl.TabIndex = 2;
			this.atLabelControl.Text = "at";
			// 
			// expirationDateEdit
			// 
			this.expirationDateEdit.EditValue = null;
			this.expirationDateEdit.Location = new System.Drawing.Point(22, 0);
			this.expirationDateEdit.Name = "expirationDateEdit";
			this.expirationDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.expirationDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.expirationDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.expirationDateEdit.Size = new System.Drawing.Size(97, 20);
			this.expirationDateEdit.TabIndex = 1;
			// 
			// expirationPeriodPanelControl
			// 
			this.expirationPeriodPanelControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.expirationPeriodPanelControl.Appearance.Options.UseBackColor = true;
			this.expirationPeriodPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.expirationPeriodPanelControl.Controls.Add(this.expirationPeriodUnitComboBoxEdit);
			this.expirationPeriodPanelControl.Controls.Add(this.expirationPeriodHyperLinkEdit);
			this.expirationPeriodPanelControl.Controls.Add(this.expirationPeriodTextEdit);
			this.expirationPeriodPanelControl.Location = new System.Drawing.Point(0, 24);
			this.expirationPeriodPanelControl.Margin = new System.Windows.Forms.Padding(0);
			this.expirationPeriodPanelControl.Name = "expirationPeriodPanelControl";
			this.expirationPeriodPanelControl.Size = new System.Drawing.Size(169, 21);
			this.expirationPeriodPanelControl.TabIndex = 1;
			this.expirationPeriodPanelControl.UseDisabledStatePainter = false;
			// 
			// expirationPeriodUnitComboBoxEdit
			// 
			this.expirationPeriodUnitComboBoxEdit.Location = new System.Drawing.Point(90, 0);
			this.expirationPeriodUnitComboBoxEdit.Name = "expirationPeriodUnitComboBoxEdit";
			this.expirationPeriodUnitComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.expirationPeriodUnitComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.expirationPeriodUnitComboBoxEdit.Size = new System.Drawing.Size(72, 20);
			this.expirationPeriodUnitComboBoxEdit.TabIndex = 2;
			// 
			// expirationPeriodHyperLinkEdit
			// 
			this.expirationPeriodHyperLinkEdit.EditValue = "after";
			this.expirationPeriodHyperLinkEdit.Location = new System.Drawing.Point(0, 1);
			this.expirationPeriodHyperLinkEdit.Name = "expirationPeriodHyperLinkEdit";
			this.expirationPeriodHyperLinkEdit.Properties.AllowFocused = false;
			this.expirationPeriodHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.expirationPeriodHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.expirationPeriodHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.expirationPeriodHyperLinkEdit.Size = new System.Drawing.Size(32, 18);
			this.expirationPeriodHyperLinkEdit.TabIndex = 0;
			this.expirationPeriodHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.expirationPeriodHyperLinkEdit_OpenLink);
			// 
			// expirationPeriodTextEdit
			// 
			this.expirationPeriodTextEdit.Location = new System.Drawing.Point(33, 0);
			this.expirationPeriodTextEdit.Name = "expirationPeriodTextEdit";
			this.expirationPeriodTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.expirationPeriodTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.expirationPeriodTextEdit.Size = new System.Drawing.Size(51, 20);
			this.expirationPeriodTextEdit.TabIndex = 1;
			// 
			// unreleasedBonusCheckEdit
			// 
			this.unreleasedBonusCheckEdit.EditValue = true;
			this.unreleasedBonusCheckEdit.Location = new System.Drawing.Point(0, 3);
			this.unreleasedBonusCheckEdit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.unreleasedBonusCheckEdit.Name = "unreleasedBonusCheckEdit";
			this.unreleasedBonusCheckEdit.Properties.AutoWidth = true;
			this.unreleasedBonusCheckEdit.Properties.Caption = "Locked bonus will expire";
			this.unreleasedBonusCheckEdit.Size = new System.Drawing.Size(137, 19);
			this.unreleasedBonusCheckEdit.TabIndex = 0;
			this.unreleasedBonusCheckEdit.CheckedChanged += new System.EventHandler(this.unreleasedBonusCheckEdit_CheckedChanged);
			// 
			// flowLayoutPanel
			// 
			this.flowLayoutPanel.AutoSize = true;
			this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel.Controls.Add(this.unreleasedBonusCheckEdit);
			this.flowLayoutPanel.Controls.Add(this.expirationFlowLayoutPanel);
			this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			this.flowLayoutPanel.Size = new System.Drawing.Size(379, 51);
			this.flowLayoutPanel.TabIndex = 2;
			this.flowLayoutPanel.WrapContents = false;
			// 
			// ExpireDateTimeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flowLayoutPanel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ExpireDateTimeControl";
			this.Size = new System.Drawing.Size(494, 67);
			this.expirationFlowLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.expirationDatePanelControl)).EndInit();
			this.expirationDatePanelControl.ResumeLayout(false);
			this.expirationDatePanelControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.expirationTimeEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateHyperLinkEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationPeriodPanelControl)).EndInit();
			this.expirationPeriodPanelControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.expirationPeriodUnitComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationPeriodHyperLinkEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expirationPeriodTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unreleasedBonusCheckEdit.Properties)).EndInit();
			this.flowLayoutPanel.ResumeLayout(false);
			this.flowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel expirationFlowLayoutPanel;
		private DevExpress.XtraEditors.PanelControl expirationDatePanelControl;
		private DevExpress.XtraEditors.TimeEdit expirationTimeEdit;
		private DevExpress.XtraEditors.HyperLinkEdit expirationDateHyperLinkEdit;
		private DevExpress.XtraEditors.LabelControl atLabelControl;
		private DevExpress.XtraEditors.DateEdit expirationDateEdit;
		public DevExpress.XtraEditors.PanelControl expirationPeriodPanelControl;
		public DevExpress.XtraEditors.ComboBoxEdit expirationPeriodUnitComboBoxEdit;
		private DevExpress.XtraEditors.HyperLinkEdit expirationPeriodHyperLinkEdit;
		public DevExpress.XtraEditors.TextEdit expirationPeriodTextEdit;
		public DevExpress.XtraEditors.CheckEdit unreleasedBonusCheckEdit;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;

		/// <summary>
		/// Constructor
		/// </summary>
		public ExpireDateTimeControl()
		{
			InitializeComponent();
			// Restricts the period text editor to the LocalValidityMasks.Integer4 mask. The
			// ExpirationPeriod getter relies on this mask to keep the text convertible to a
			// number.
			DevExpressControlHelper.SetTextEditMask(
				expirationPeriodTextEdit,
				LocalValidityMasks.Integer4
			);
			// Subscribed after InitializeComponent, so the designer's initial values do not fire
			// the handler.
			expirationDateEdit.EditValueChanged += ExpirationDateEditOnEditValueChanged;
		}

		/// <summary>
		/// Copies the chosen day into the time editor and keeps its time of day. For example,
		/// picking a new day while the time shows 23:59 gives that new day at 23:59. The time
		/// editor therefore holds a full moment, which the future-time validation rule needs to
		/// check against now.
		/// </summary>
		private void ExpirationDateEditOnEditValueChanged(object sender, EventArgs e)
		{
			// Set time edit date if user change it
			expirationTimeEdit.Time = ExpirationDate.Date + ExpirationTime.TimeOfDay;
		}


		/// <summary>
		/// Gets Expiration Period Text Editor
		/// </summary>
		/// <returns>BaseEdit object</returns>
		public BaseEdit ExpirationPeriodTextEdit
		{
			get { return expirationPeriodTextEdit; }
		}


		/// <summary>
		/// Gets Expiration Time Editor
		/// </summary>
		/// <returns>BaseEdit object</returns>
		public BaseEdit ExpirationTimeEdit
		{
			get {
				return expirationTimeEdit;
			}
		}


		public void SetUnreleasedBonusText(string text)
		{
			unreleasedBonusCheckEdit.Text = text;
		}

		/// <summary>
		/// Initializes
		/// </summary>
		/// <param name="expiration">Expiration to init with</param>
		/// <param name="expirationPeriodUnits">Expiration period units to use</param>
		public void Init(
			BLExpiration expiration,
			IDictionary<BLBaseGUID, string> expirationPeriodUnits)
		{
			// A null expiration yields three nulls. The check box then ends unchecked and the
			// period panel is shown.
			DateTime? expirationDate = expiration?.ExpirationDate;
			int? expirationPeriod = expiration?.ExpirationPeriod;
			BLBaseGUID expirationPeriodUnit = expiration?.ExpirationPeriodUnit;

			// Ticks only when a date or a unit is stored. A period number without a unit leaves
			// the check box off.
			UnreleasedBonus = expirationDate.HasValue || expirationPeriodUnit != null;

			var serverTime = TimeZoneManager.Instance.GetUtcNow();
			if(expirationDate.HasValue)
			{
				var value = expirationDate.Value;
				// Lowers the minimum to a stored date that is already past, so the date editor can
				// still show it. Otherwise the minimum is the server's current UTC time.
				expirationDateEdit.Properties.MinValue = value < serverTime ? value : serverTime;
				ExpirationDate = value.Date;
				ExpirationTime = value;
				ShowExpirationDate(true);
			}
			else
			{
				var now = serverTime.Date;
				expirationDateEdit.Properties.MinValue = now;
				ExpirationDate = now;
				// A new expiration defaults to today, plus the
				// DateTimeConstants.END_OF_DAY_WITH_SECONDS offset as its time.
				ExpirationTime = now.Date + DateTimeConstants.END_OF_DAY_WITH_SECONDS;
				// Written even when null, which empties the period editor. This happens only in
				// this branch, so a stored date leaves the period editor untouched.
				ExpirationPeriod = expirationPeriod;
				ShowExpirationDate(false);
			}

			// Passes the stored unit to ComboHelper together with the dictionary. Without a stored
			// unit, only the dictionary is given.
			if(expiration?.ExpirationPeriodUnit != null)
			{
				ComboHelper.AddComboDictionaryItems(expirationPeriodUnits,
					expiration.ExpirationPeriodUnit,
					expirationPeriodUnitComboBoxEdit);
				return;
			}
			ComboHelper.AddComboDictionaryItems(
				expirationPeriodUnits, expirationPeriodUnitComboBoxEdit
			);
		}


		/// <summary>
		/// Update settings
		/// </summary>
		/// <param name="expiration">Expiration to update</param>
		public void UpdateSettings(BLExpiration expiration)
		{
			// Clears all three fields first, so the result carries at most one mode. An unchecked
			// box leaves all three null.
			expiration.ExpirationDate = null;
			expiration.ExpirationPeriod = null;
			expiration.ExpirationPeriodUnit = null;

			// The else belongs to the inner if, so nothing is written when the box is unchecked.
			// Control.Visible is false whenever a parent is hidden, so the date branch is taken
			// only while the date panel is actually shown.
			if(UnreleasedBonus)
				if(expirationDateHyperLinkEdit.Visible)
					expiration.ExpirationDate = ExpirationDate.Date + ExpirationTime.TimeOfDay;
				else
				{
					// Can be null when the text is empty. The RequiredNullValidationRule from
					// SetValidationProvider is what guards this.
					expiration.ExpirationPeriod = ExpirationPeriod;
					expiration.ExpirationPeriodUnit = SelectedExpirationPeriodUnit;
				}
		}


		/// <summary>
		/// Sets validation rules for the period and time edits
		/// </summary>
		/// <param name="validationProvider">Validation provider</param>
		public void SetValidationProvider(DXValidationProvider validationProvider)
		{
			// Expiration duration
			validationProvider.SetValidationRule(
				expirationPeriodTextEdit,
				new RequiredNullValidationRule()
			);

			// Validates the time editor, whose value includes the date copied in by
			// ExpirationDateEditOnEditValueChanged.
			validationProvider.SetValidationRule(
				expirationTimeEdit,
				new DateTimeInFutureValidationRule()
			);
		}

		#region Private Helpers

		#region Properties

		/// <summary>
		/// Set/Get Expiration Period
		/// </summary>
		/// <value>Integer value</value>
		private int? ExpirationPeriod
		{
			// EditValue may be null, empty, a string or a number. The integer mask set in the
			// constructor governs what can be typed.
			get { return (int?)NumericUtils.ConvertToDecimal(expirationPeriodTextEdit.EditValue); }
			// Assigning null clears the editor. Init relies on this when no period is stored.
			set { expirationPeriodTextEdit.EditValue = value; }
		}


		/// <summary>
		/// Set/Get Unreleased Bonus Check
		/// </summary>
		/// <value>Boolean value</value>
		private bool UnreleasedBonus
		{
			get { return unreleasedBonusCheckEdit.Checked; }
			set { unreleasedBonusCheckEdit.Checked = value; }
		}


		/// <summary>
		/// Set/Get Expiration Date
		/// </summary>
		/// <value>DateTime value</value>
		private DateTime ExpirationDate
		{
			get { return expirationDateEdit.DateTime; }
			set { expirationDateEdit.DateTime = value; }
		}

		/// <summary>
		/// Set/Get Expiration Time
		/// </summary>
		/// <value>DateTime value</value>
		private DateTime ExpirationTime
		{
			get
			{
				return expirationTimeEdit.Time;
			}
			set
			{
				expirationTimeEdit.Time = value;
			}
		}

		/// <summary>
		/// Gets Expiration Period Unit from combo box
		/// </summary>
		/// <value>BLBaseGUID value</value>
		private BLBaseGUID SelectedExpirationPeriodUnit
		{
			get { return ComboHelper.GetSelectedKey<BLBaseGUID>(expirationPeriodUnitComboBoxEdit); }
		}

		#endregion

		private void unreleasedBonusCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			// Chained assignment gives all six editors the check box state. The hyperlinks are
			// included, so the mode cannot be switched while the bonus is off.
			expirationDateHyperLinkEdit.Enabled = 
				expirationPeriodHyperLinkEdit.Enabled =
					expirationDateEdit.Enabled =
						expirationTimeEdit.Enabled =
							expirationPeriodTextEdit.Enabled =
								expirationPeriodUnitComboBoxEdit.Enabled = unreleasedBonusCheckEdit.Checked;

		}

		/// <summary>
		/// Shows/Hide controls
		/// </summary>
		/// <param name="show">Show the specified controls</param>
		private void ShowExpirationDate(bool show)
		{
			expirationPeriodPanelControl.Visible = !show;
			expirationDatePanelControl.Visible = show;
		}

		private void expirationDateHyperLinkEdit_OpenLink(
			object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// Marks the click as handled, so the HyperLinkEdit does not try to open its caption as
			// a link. The click is used only as a mode switch.
			e.Handled = true;
			// The "on" link sits in the date panel, so clicking it moves to period mode.
			ShowExpirationDate(false);
		}

		private void expirationPeriodHyperLinkEdit_OpenLink(
			object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			e.Handled = true;
			// The "after" link sits in the period panel, so clicking it switches back to date
			// mode.
			ShowExpirationDate(true);
		}

		#endregion
	}
}
