/*
 * Shows a dialog for choosing one of four deferred bonus payment modes, plus a weekday for three
 * of them, starting from the caller's current choice. The constructor fills three weekday combos
 * from DateTimeConstants.WeekDays and checks the option whose GUID equals the passed
 * deferredPayment. When recurrence is not monthly, it hides the two month options and shrinks the
 * form. On Set, the checked option is turned back into its GUID from promotionDeferredPayment and
 * a weekday key, handed to the Save delegate, and the form closes. CheckedChanged handlers keep
 * each combo enabled only while its option is checked.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	internal class ChangeBonusPaymentSettingsForm : BaseForm
	{
		/// <summary>
		/// Source of the four reference GUIDs: the constructor matches the incoming value against
		/// them and saveSimpleButton_Click returns one of them.
		/// </summary>
		private readonly BLPromotionDeferredPayment promotionDeferredPayment;

		/// <summary>
		/// The int is a weekday key from DateTimeConstants.WeekDays, or 0 for the
		/// first-day-of-next-month option or when nothing is checked; the GUID is then null.
		/// </summary>
		public delegate void ChangeDeferredPayment(BLBaseGUID deferredPayment, int deferredPaymentParameter);

		/// <summary>
		/// Assigned by whoever opens the form; if it stays null, Set only closes the dialog.
		/// </summary>
		public ChangeDeferredPayment Save = null;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.GroupControl groupControl;
		private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
		private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
		private DevExpress.XtraEditors.ComboBoxEdit weekdayOfNextWeekComboBoxEdit;
		private DevExpress.XtraEditors.ComboBoxEdit nearestWeekdayComboBoxEdit;
		private DevExpress.XtraEditors.ComboBoxEdit firstWeekDayOfNextMonthComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl weekdayOfNextWeeLabelControl;
		private DevExpress.XtraEditors.LabelControl firstWeekdayOfNextMonthLabelControl;
		private DevExpress.XtraEditors.CheckEdit nearestWeekdayCheckEdit;
		private DevExpress.XtraEditors.CheckEdit firstWeekdayOfNextMonthCheckEdit;
		private DevExpress.XtraEditors.CheckEdit firstDayOfNextMonthCheckEdit;
		private DevExpress.XtraEditors.CheckEdit weekdayOfNextWeekCheckEdit;

		private bool NearestWeekdayChecked {
			get { return nearestWeekdayCheckEdit.Checked; }
			set { nearestWeekdayCheckEdit.Checked = value; }
		}
		private bool FirstWeekdayOfNextMonthChecked {
			get { return firstWeekdayOfNextMonthCheckEdit.Checked; }
			set { firstWeekdayOfNextMonthCheckEdit.Checked = value; }
		}
		private bool FirstDayOfNextMonthChecked {
			get { return firstDayOfNextMonthCheckEdit.Checked; }
			set { firstDayOfNextMonthCheckEdit.Checked = value; }
		}
		private bool WeekdayOfNextWeekChecked {
			get { return weekdayOfNextWeekCheckEdit.Checked; }
			set { weekdayOfNextWeekCheckEdit.Checked = value; }
		}
		/// <summary>
		/// Getters return the key of the selected weekday; setters select the item whose key equals
		/// the value.
		/// </summary>
		private int FirstWeekDayOfNextMonth {
			get { return ComboHelper.GetSelectedKey<int>(firstWeekDayOfNextMonthComboBoxEdit); }
			set { ComboHelper.SelectItemByKey(value, firstWeekDayOfNextMonthComboBoxEdit); }
		}
		private int NearestWeekday {
			get { return ComboHelper.GetSelectedKey<int>(nearestWeekdayComboBoxEdit); }
			set { ComboHelper.SelectItemByKey(value, nearestWeekdayComboBoxEdit); }
		}
		private int WeekdayOfNextWeek {
			get { return ComboHelper.GetSelectedKey<int>(weekdayOfNextWeekComboBoxEdit); }
			set { ComboHelper.SelectItemByKey(value, weekdayOfNextWeekComboBoxEdit); }
		}

		/// <summary>
		/// Reached only through this() from the public constructor, so the combos exist before that
		/// constructor fills them.
		/// </summary>
		private ChangeBonusPaymentSettingsForm()
		{
			InitializeComponent();
			DevExpressControlHelper.IncludeBarManager(this);
		}

		public ChangeBonusPaymentSettingsForm(BLBaseGUID deferredPayment, int deferredPaymentParameter, bool isMonthRecurrence, BLPromotionDeferredPayment promotionDeferredPayment):
			this()
		{
			this.promotionDeferredPayment = promotionDeferredPayment;

			// One dictionary feeds all three combos, so a stored key means the same weekday in
			// each.
			IDictionary<int, string> weekdays = DateTimeConstants.WeekDays;
			ComboHelper.AddComboDictionaryItems(weekdays, firstWeekDayOfNextMonthComboBoxEdit);
			ComboHelper.AddComboDictionaryItems(weekdays, nearestWeekdayComboBoxEdit);
			ComboHelper.AddComboDictionaryItems(weekdays, weekdayOfNextWeekComboBoxEdit);

			// If deferredPayment matches none of the four GUIDs, nothing is checked and every
			// combo stays disabled as set in InitializeComponent.
			if (deferredPayment.Equals(promotionDeferredPayment.FirstDayOfNextMonth))
			{
				FirstDayOfNextMonthChecked = true;
			}
			else if (deferredPayment.Equals(promotionDeferredPayment.FirstWeekdayOfNextMonth))
			{
				FirstWeekdayOfNextMonthChecked = true;
				// Works only because the combos were filled just above; setting Checked first
				// fires nextMonthCheckEdit_CheckedChanged, which enables this combo.
				FirstWeekDayOfNextMonth = deferredPaymentParameter;
			}
			else if (deferredPayment.Equals(promotionDeferredPayment.NearestWeekday))
			{
				NearestWeekdayChecked = true;
				NearestWeekday = deferredPaymentParameter;
			}
			else if (deferredPayment.Equals(promotionDeferredPayment.WeekdayOfNextWeek))
			{
				WeekdayOfNextWeekChecked = true;
				WeekdayOfNextWeek = deferredPaymentParameter;
			}

			// Only the two month options are hidden; the two week-based options stay.
			if (!isMonthRecurrence)
			{
				firstDayOfNextMonthCheckEdit.Visible = false;
				firstWeekDayOfNextMonthComboBoxEdit.Visible = false;
				firstWeekdayOfNextMonthCheckEdit.Visible = false;
				firstWeekdayOfNextMonthLabelControl.Visible = false;

				// The lower options are anchored to the bottom, so they slide up by the removed
				// height: 55 here, moving the weekday-of-next-week row from Y 108 to 53.
				Height = Height - firstWeekDayOfNextMonthComboBoxEdit.Location.Y;
			}
		}

		/// <summary>
		/// All four check edits share RadioGroupIndex 0, so at most one branch applies; if none is
		/// checked, Save gets null and 0.
		/// </summary>
		private void saveSimpleButton_Click(object sender, System.EventArgs e)
		{
			BLBaseGUID deferredPayment = null;
			// This local hides the field of the same name, so the field is reached through this.
			int promotionDeferredPayment = 0;
			if (FirstDayOfNextMonthChecked)
			{
				deferredPayment = this.promotionDeferredPayment.FirstDayOfNextMonth;
				// This option takes no weekday, so 0 is sent as its parameter.
				promotionDeferredPayment = 0;
			}
			else if (FirstWeekdayOfNextMonthChecked)
			{
				deferredPayment = this.promotionDeferredPayment.FirstWeekdayOfNextMonth;
				promotionDeferredPayment = FirstWeekDayOfNextMonth;
			}
			else if (NearestWeekdayChecked)
			{
				deferredPayment = this.promotionDeferredPayment.NearestWeekday;
				promotionDeferredPayment = NearestWeekday;
			}
			else if (WeekdayOfNextWeekChecked)
			{
				deferredPayment = this.promotionDeferredPayment.WeekdayOfNextWeek;
				promotionDeferredPayment = WeekdayOfNextWeek;
			}

			if (Save != null)
			{
				Save(deferredPayment, promotionDeferredPayment);
			}
			Close();
		}

		private void cancelSimpleButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The first-day-of-next-month option has no combo, so it has no such handler.
		/// </summary>
		private void nextMonthCheckEdit_CheckedChanged(object sender, System.EventArgs e)
		{
			firstWeekDayOfNextMonthComboBoxEdit.Enabled = firstWeekdayOfNextMonthCheckEdit.Checked;
		}

		private void upcomingCheckEdit_CheckedChanged(object sender, System.EventArgs e)
		{
			nearestWeekdayComboBoxEdit.Enabled = nearestWeekdayCheckEdit.Checked;
		}

		private void nextWeekCheckEdit_CheckedChanged(object sender, System.EventArgs e)
		{
			weekdayOfNextWeekComboBoxEdit.Enabled = weekdayOfNextWeekCheckEdit.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The four check edits use the Radio check style with a shared RadioGroupIndex, which
		/// makes them mutually exclusive; their TabStop is off.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupControl = new DevExpress.XtraEditors.GroupControl();
			this.weekdayOfNextWeekCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.nearestWeekdayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.firstWeekdayOfNextMonthCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.firstDayOfNextMonthCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.weekdayOfNextWeekComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.nearestWeekdayComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.firstWeekDayOfNextMonthComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.weekdayOfNextWeeLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.firstWeekdayOfNextMonthLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
			this.groupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.weekdayOfNextWeekCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nearestWeekdayCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstWeekdayOfNextMonthCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstDayOfNextMonthCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weekdayOfNextWeekComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nearestWeekdayComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstWeekDayOfNextMonthComboBoxEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl
			// 
			this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl.Controls.Add(this.weekdayOfNextWeekCheckEdit);
			this.groupControl.Controls.Add(this.nearestWeekdayCheckEdit);
			this.groupControl.Controls.Add(this.firstWeekdayOfNextMonthCheckEdit);
			this.groupControl.Controls.Add(this.firstDayOfNextMonthCheckEdit);
			this.groupControl.Controls.Add(this.weekdayOfNextWeekComboBoxEdit);
			this.groupControl.Controls.Add(this.nearestWeekdayComboBoxEdit);
			this.groupControl.Controls.Add(this.firstWeekDayOfNextMonthComboBoxEdit);
			this.groupControl.Controls.Add(this.weekdayOfNextWeeLabelControl);
			this.groupControl.Controls.Add(this.firstWeekdayOfNextMonthLabelControl);
			this.groupControl.Location = new System.Drawing.Point(12, 12);
			this.groupControl.Name = "groupControl";
			this.groupControl.Size = new System.Drawing.Size(292, 134);
			this.groupControl.TabIndex = 0;
			this.groupControl.Text = "Bonus payment settings";
			// 
			// weekdayOfNextWeekCheckEdit
			// 
			this.weekdayOfNextWeekCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.weekdayOfNextWeekCheckEdit.Location = new System.Drawing.Point(9, 108);
			this.weekdayOfNextWeekCheckEdit.Name = "weekdayOfNextWeekCheckEdit";
			this.weekdayOfNextWeekCheckEdit.Properties.AutoWidth = true;
			this.weekdayOfNextWeekCheckEdit.Properties.Caption = "Give bonus on";
			this.weekdayOfNextWeekCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.weekdayOfNextWeekCheckEdit.Properties.RadioGroupIndex = 0;
			this.weekdayOfNextWeekCheckEdit.Size = new System.Drawing.Size(91, 19);
			this.weekdayOfNextWeekCheckEdit.TabIndex = 6;
			this.weekdayOfNextWeekCheckEdit.TabStop = false;
			this.weekdayOfNextWeekCheckEdit.CheckedChanged += new System.EventHandler(this.nextWeekCheckEdit_CheckedChanged);
			// 
			// nearestWeekdayCheckEdit
			// 
			this.nearestWeekdayCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nearestWeekdayCheckEdit.Location = new System.Drawing.Point(9, 81);
			this.nearestWeekdayCheckEdit.Name = "nearestWeekdayCheckEdit";
			this.nearestWeekdayCheckEdit.Properties.AutoWidth = true;
			this.nearestWeekdayCheckEdit.Properties.Caption = "Give bonus on upcoming";
			this.nearestWeekdayCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.nearestWeekdayCheckEdit.Properties.RadioGroupIndex = 0;
			this.nearestWeekdayCheckEdit.Size = new System.Drawing.Size(139, 19);
			this.nearestWeekdayCheckEdit.TabIndex = 4;
			this.nearestWeekdayCheckEdit.TabStop = false;
			this.nearestWeekdayCheckEdit.CheckedChanged += new System.EventHandler(this.upcomingCheckEdit_CheckedChanged);
			// 
			// firstWeekdayOfNextMonthCheckEdit
			// 
			this.firstWeekdayOfNextMonthCheckEdit.Location = new System.Drawing.Point(9, 54);
			this.firstWeekdayOfNextMonthCheckEdit.Name = "firstWeekdayOfNextMonthCheckEdit";
			this.firstWeekdayOfNextMonthCheckEdit.Properties.AutoWidth = true;
			this.firstWeekdayOfNextMonthCheckEdit.Properties.Caption = "Give bonus on 1st";
			this.firstWeekdayOfNextMonthCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.firstWeekdayOfNextMonthCheckEdit.Properties.RadioGroupIndex = 0;
			this.firstWeekdayOfNextMonthCheckEdit.Size = new System.Drawing.Size(109, 19);
			this.firstWeekdayOfNextMonthCheckEdit.TabIndex = 1;
			this.firstWeekdayOfNextMonthCheckEdit.TabStop = false;
			this.firstWeekdayOfNextMonthCheckEdit.CheckedChanged += new System.EventHandler(this.nextMonthCheckEdit_CheckedChanged);
			// 
			// firstDayOfNextMonthCheckEdit
			// 
			this.firstDayOfNextMonthCheckEdit.Location = new System.Drawing.Point(9, 28);
			this.firstDayOfNextMonthCheckEdit.Name = "firstDayOfNextMonthCheckEdit";
			this.firstDayOfNextMonthCheckEdit.Properties.AutoWidth = true;
			this.firstDayOfNextMonthCheckEdit.Properties.Caption = "Give bonus on 1st day of next month";
			this.firstDayOfNextMonthCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.firstDayOfNextMonthCheckEdit.Properties.RadioGroupIndex = 0;
			this.firstDayOfNextMonthCheckEdit.Size = new System.Drawing.Size(201, 19);
			this.firstDayOfNextMonthCheckEdit.TabIndex = 0;
			this.firstDayOfNextMonthCheckEdit.TabStop = false;
			// 
			// weekdayOfNextWeekComboBoxEdit
			// 
			this.weekdayOfNextWeekComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.weekdayOfNextWeekComboBoxEdit.Enabled = false;
			this.weekdayOfNextWeekComboBoxEdit.Location = new System.Drawing.Point(104, 107);
			this.weekdayOfNextWeekComboBoxEdit.Name = "weekdayOfNextWeekComboBoxEdit";
			this.weekdayOfNextWeekComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.weekdayOfNextWeekComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.weekdayOfNextWeekComboBoxEdit.Size = new System.Drawing.Size(88, 20);
			this.weekdayOfNextWeekComboBoxEdit.TabIndex = 7;
			// 
			// nearestWeekdayComboBoxEdit
			// 
			this.nearestWeekdayComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nearestWeekdayComboBoxEdit.Enabled = false;
			this.nearestWeekdayComboBoxEdit.Location = new System.Drawing.Point(152, 80);
			this.nearestWeekdayComboBoxEdit.Name = "nearestWeekdayComboBoxEdit";
			this.nearestWeekdayComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.nearestWeekdayComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.nearestWeekdayComboBoxEdit.Size = new System.Drawing.Size(88, 20);
			this.nearestWeekdayComboBoxEdit.TabIndex = 5;
			// 
			// firstWeekDayOfNextMonthComboBoxEdit
			// 
			this.firstWeekDayOfNextMonthComboBoxEdit.Enabled = false;
			this.firstWeekDayOfNextMonthComboBoxEdit.Location = new System.Drawing.Point(122, 55);
			this.firstWeekDayOfNextMonthComboBoxEdit.Name = "firstWeekDayOfNextMonthComboBoxEdit";
			this.firstWeekDayOfNextMonthComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.firstWeekDayOfNextMonthComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.firstWeekDayOfNextMonthComboBoxEdit.Size = new System.Drawing.Size(88, 20);
			this.firstWeekDayOfNextMonthComboBoxEdit.TabIndex = 2;
			// 
			// weekdayOfNextWeeLabelControl
			// 
			this.weekdayOfNextWeeLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.weekdayOfNextWeeLabelControl.Location = new System.Drawing.Point(198, 111);
			this.weekdayOfNextWeeLabelControl.Name = "weekdayOfNextWeeLabelControl";
			this.weekdayOfNextWeeLabelControl.Size = new System.Drawing.Size(63, 13);
			this.weekdayOfNextWeeLabelControl.TabIndex = 1;
			this.weekdayOfNextWeeLabelControl.Text = "of next week";
			// 
			// firstWeekdayOfNextMonthLabelControl
			// 
			this.firstWeekdayOfNextMonthLabelControl.Location = new System.Drawing.Point(214, 57);
			this.firstWeekdayOfNextMonthLabelControl.Name = "firstWeekdayOfNextMonthLabelControl";
			this.firstWeekdayOfNextMonthLabelControl.Size = new System.Drawing.Size(68, 13);
			this.firstWeekdayOfNextMonthLabelControl.TabIndex = 3;
			this.firstWeekdayOfNextMonthLabelControl.Text = "of next month";
			// 
			// saveSimpleButton
			// 
			this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.saveSimpleButton.Location = new System.Drawing.Point(148, 159);
			this.saveSimpleButton.Name = "saveSimpleButton";
			this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
			this.saveSimpleButton.TabIndex = 1;
			this.saveSimpleButton.Text = "Set";
			this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
			// 
			// cancelSimpleButton
			// 
			this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelSimpleButton.Location = new System.Drawing.Point(229, 159);
			this.cancelSimpleButton.Name = "cancelSimpleButton";
			this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
			this.cancelSimpleButton.TabIndex = 2;
			this.cancelSimpleButton.Text = "Cancel";
			this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
			// 
			// ChangeBonusPaymentSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(316, 194);
			this.Controls.Add(this.cancelSimpleButton);
			this.Controls.Add(this.saveSimpleButton);
			this.Controls.Add(this.groupControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeBonusPaymentSettingsForm";
			this.ShowIcon = false;
			this.Text = "Change bonus payment setting";
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
			this.groupControl.ResumeLayout(false);
			this.groupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.weekdayOfNextWeekCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nearestWeekdayCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstWeekdayOfNextMonthCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstDayOfNextMonthCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weekdayOfNextWeekComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nearestWeekdayComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstWeekDayOfNextMonthComboBoxEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
