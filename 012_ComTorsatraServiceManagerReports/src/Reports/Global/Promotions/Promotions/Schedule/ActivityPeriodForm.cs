/*
 * Lets a user edit one promotion activity period in a dialog: the week days to include and a start
 * and end time of day. The private constructor wires the validation rules, the public one loads
 * the period's values into the editors, and Load sets the captions for create or edit mode. On
 * save, the values are checked and written back into the same period object, which is then passed
 * to the Save callback before the form closes. The period's times are TimeSpans, but the editors
 * hold DateTimes, so values are moved to and from today's UTC date.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule
{
	internal class ActivityPeriodForm : BaseForm
	{
		#region Instance Variables

		/// <summary>
		/// The caller's own instance; saving overwrites its fields in place rather than building a
		/// new object.
		/// </summary>
		private readonly BLPromotionActivityPeriod promotionActivityPeriod;

		private const string ADD_ACTIVITY_PERIOD = "Add Activity Period";
		private const string ADD = "Add";

		private const string EDIT_ACTIVITY_PERIOD = "Edit Activity Period";
		private const string SET = "Set";

		private readonly OperationType operationType;

		private const string END_TIME_ERROR = "End time must be greater than Start time";

		private IContainer components;
		private GroupControl groupControl;
		private LabelControl everyLabelControl;
		private LabelControl separatorLabelControl;
		private TimeEdit startTimeEdit;
		private LabelControl gmtLabelControl;
		private TimeEdit endTimeEdit;
		private SimpleButton saveSimpleButton;
		private SimpleButton cancelSimpleButton;
		private CheckedComboBoxEdit weekDayscheckedComboBoxEdit;
		private DXValidationProvider dxValidationProvider;

		#endregion Instance Variables

		#region Constructor

		/// <summary>
		/// Runs before the public constructor's body, so the week-day field must not be empty and
		/// the end time must be later than the start time before any values are loaded.
		/// </summary>
		private ActivityPeriodForm()
		{
			this.InitializeComponent();

			DevExpressControlHelper.IncludeBarManager(this);
			CheckedComboHelper.InitCheckedComboBoxEdit(this.weekDayscheckedComboBoxEdit);

			this.dxValidationProvider.SetValidationRule(this.weekDayscheckedComboBoxEdit, new RequiredValidationRule());

			var endTimeValidationRule = new CompareAgainstControlValidationRule
			{
				CompareControlOperator = CompareControlOperator.Greater,
				Control = this.startTimeEdit,
				ErrorText = END_TIME_ERROR
			};

			this.dxValidationProvider.SetValidationRule(this.endTimeEdit, endTimeValidationRule);
		}

		public ActivityPeriodForm(BLPromotionActivityPeriod promotionActivityPeriod, OperationType operationType)
			: this()
		{
			this.promotionActivityPeriod = promotionActivityPeriod;
			this.operationType = operationType;

			// Saved days are pre-selected; with no saved days, the overload taking true is used
			// instead.
			if (promotionActivityPeriod.WeekDays != null && promotionActivityPeriod.WeekDays.Any())
			{
				CheckedComboHelper.AddComboDictionaryItems(DateTimeConstants.WeekDays, promotionActivityPeriod.WeekDays, this.weekDayscheckedComboBoxEdit);
			}
			else
			{
				CheckedComboHelper.AddComboDictionaryItems(DateTimeConstants.WeekDays, this.weekDayscheckedComboBoxEdit, true);
			}

			// Only the time of day matters, because saving reads back TimeOfDay; today's UTC date
			// just gives the editors a full DateTime.
			DateTime utcToday = TimeZoneManager.Instance.GetUtcToday();
			this.StartTime = utcToday + promotionActivityPeriod.StartTime;
			TimeSpan endTime = promotionActivityPeriod.EndTime;
			// A zero end time, as in a new period, is shown as END_OF_DAY, so 00:00–00:00 does not
			// fail the end-greater-than-start rule at once.
			if (endTime == TimeSpan.Zero)
			{
				endTime = DateTimeConstants.END_OF_DAY;
			}
			this.SetEndTime(endTime);
		}

		#endregion Constructor

		private void SetEndTime(TimeSpan endTime)
		{
			DateTime utcToday = TimeZoneManager.Instance.GetUtcToday();
			this.EndTime = utcToday + endTime;
		}

		#region Public Properties

		private DateTime StartTime
		{
			get { return this.startTimeEdit.Time; }
			set { this.startTimeEdit.Time = value; }
		}

		private DateTime EndTime
		{
			get { return this.endTimeEdit.Time; }
			set { this.endTimeEdit.Time = value; }
		}

		/// <summary>
		/// Optional callback that receives the edited period; when it is null, saving just closes
		/// the form.
		/// </summary>
		public Action<BLPromotionActivityPeriod> Save;

		#endregion

		#region Event handling

		private void ActivityPeriodForm_Load(Object sender, EventArgs e)
		{
			switch (this.operationType)
			{
				case OperationType.Create:
					this.Text = ADD_ACTIVITY_PERIOD;
					this.saveSimpleButton.Text = ADD;
					break;

				case OperationType.Edit:
					this.Text = EDIT_ACTIVITY_PERIOD;
					this.saveSimpleButton.Text = SET;
					break;

				default:
					// Any mode other than Create or Edit stops the form from loading.
					throw new TorsatraException("Unsupported operation type: " + this.operationType.ToString());
			}

			// Height stays fixed and width may vary; a form 400 wide could be resized from 200 to
			// 1200.
			this.MinimumSize = new Size(this.Width / 2, this.Height);
			this.MaximumSize = new Size(this.Width * 3, this.Height);
		}

		private void saveSimpleButton_Click(Object sender, EventArgs e)
		{
			// When a rule fails, the form stays open and the period object is left unchanged.
			if (!this.dxValidationProvider.Validate())
			{
				return;
			}

			this.promotionActivityPeriod.StartTime = this.StartTime.TimeOfDay;
			this.promotionActivityPeriod.EndTime = this.EndTime.TimeOfDay;
			// The checked items' keys become the week-day ints stored on the period.
			this.promotionActivityPeriod.WeekDays = CheckedComboHelper.GetCheckedKeys<int>(this.weekDayscheckedComboBoxEdit);

			Save?.Invoke(this.promotionActivityPeriod);
			this.Close();
		}

		private void cancelSimpleButton_Click(Object sender, EventArgs e)
		{
			this.Close();
		}

		private void endTimeEdit_Validated(Object sender, EventArgs e)
		{
			// If the user enters 00:00 as the end, it becomes END_OF_DAY and the comparison is
			// skipped, because midnight would never be greater than the start.
			if (this.EndTime.TimeOfDay == TimeSpan.Zero)
			{
				this.SetEndTime(DateTimeConstants.END_OF_DAY);
				return;
			}

			// Re-checks only the edited control, so its error icon updates when focus leaves it.
			dxValidationProvider.Validate(sender as Control);
		}

		private void weekDayCheckedComboBoxEdit_Validated(Object sender, EventArgs e)
		{
			dxValidationProvider.Validate(sender as Control);
		}
		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the layout; both time editors take HH:mm input, and the validation provider
		/// skips hidden controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.groupControl = new GroupControl();
			this.weekDayscheckedComboBoxEdit = new CheckedComboBoxEdit();
			this.separatorLabelControl = new LabelControl();
			this.startTimeEdit = new TimeEdit();
			this.gmtLabelControl = new LabelControl();
			this.endTimeEdit = new TimeEdit();
			this.everyLabelControl = new LabelControl();
			this.saveSimpleButton = new SimpleButton();
			this.cancelSimpleButton = new SimpleButton();
			this.dxValidationProvider = new DXValidationProvider(this.components);
			((ISupportInitialize)(this.groupControl)).BeginInit();
			this.groupControl.SuspendLayout();
			((ISupportInitialize)(this.weekDayscheckedComboBoxEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.startTimeEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.endTimeEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl
			// 
			this.groupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupControl.Controls.Add(this.weekDayscheckedComboBoxEdit);
			this.groupControl.Controls.Add(this.separatorLabelControl);
			this.groupControl.Controls.Add(this.startTimeEdit);
			this.groupControl.Controls.Add(this.gmtLabelControl);
			this.groupControl.Controls.Add(this.endTimeEdit);
			this.groupControl.Controls.Add(this.everyLabelControl);
			this.groupControl.Location = new Point(12, 12);
			this.groupControl.Name = "groupControl";
			this.groupControl.Size = new Size(351, 84);
			this.groupControl.TabIndex = 0;
			this.groupControl.Text = "Activity Period";
			// 
			// weekDayscheckedComboBoxEdit
			// 
			this.weekDayscheckedComboBoxEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.weekDayscheckedComboBoxEdit.Location = new Point(45, 29);
			this.weekDayscheckedComboBoxEdit.Name = "weekDayscheckedComboBoxEdit";
			this.weekDayscheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.weekDayscheckedComboBoxEdit.Size = new Size(297, 20);
			this.weekDayscheckedComboBoxEdit.TabIndex = 1;
			this.weekDayscheckedComboBoxEdit.Validated += new EventHandler(this.weekDayCheckedComboBoxEdit_Validated);
			// 
			// separatorLabelControl
			// 
			this.separatorLabelControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.separatorLabelControl.Location = new Point(229, 59);
			this.separatorLabelControl.Name = "separatorLabelControl";
			this.separatorLabelControl.Size = new Size(4, 13);
			this.separatorLabelControl.TabIndex = 3;
			this.separatorLabelControl.Text = "-";
			// 
			// startTimeEdit
			// 
			this.startTimeEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.startTimeEdit.EditValue = new DateTime(2013, 8, 19, 0, 0, 0, 0);
			this.startTimeEdit.Location = new Point(152, 56);
			this.startTimeEdit.Name = "startTimeEdit";
			this.startTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.startTimeEdit.Properties.Mask.EditMask = "HH:mm";
			this.startTimeEdit.Size = new Size(71, 20);
			this.startTimeEdit.TabIndex = 2;
			// 
			// gmtLabelControl
			// 
			this.gmtLabelControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.gmtLabelControl.Location = new Point(316, 59);
			this.gmtLabelControl.Name = "gmtLabelControl";
			this.gmtLabelControl.Size = new Size(21, 13);
			this.gmtLabelControl.TabIndex = 5;
			this.gmtLabelControl.Text = "GMT";
			// 
			// endTimeEdit
			// 
			this.endTimeEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.endTimeEdit.EditValue = new DateTime(2013, 8, 19, 0, 0, 0, 0);
			this.endTimeEdit.Location = new Point(239, 56);
			this.endTimeEdit.Name = "endTimeEdit";
			this.endTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.endTimeEdit.Properties.Mask.EditMask = "HH:mm";
			this.endTimeEdit.Size = new Size(71, 20);
			this.endTimeEdit.TabIndex = 4;
			this.endTimeEdit.Validated += new EventHandler(this.endTimeEdit_Validated);
			// 
			// everyLabelControl
			// 
			this.everyLabelControl.Location = new Point(9, 32);
			this.everyLabelControl.Name = "everyLabelControl";
			this.everyLabelControl.Size = new Size(32, 13);
			this.everyLabelControl.TabIndex = 0;
			this.everyLabelControl.Text = "Every:";
			// 
			// saveSimpleButton
			// 
			this.saveSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.saveSimpleButton.Location = new Point(207, 106);
			this.saveSimpleButton.Name = "saveSimpleButton";
			this.saveSimpleButton.Size = new Size(75, 23);
			this.saveSimpleButton.TabIndex = 1;
			this.saveSimpleButton.Text = "Save";
			this.saveSimpleButton.Click += new EventHandler(this.saveSimpleButton_Click);
			// 
			// cancelSimpleButton
			// 
			this.cancelSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelSimpleButton.Location = new Point(288, 106);
			this.cancelSimpleButton.Name = "cancelSimpleButton";
			this.cancelSimpleButton.Size = new Size(75, 23);
			this.cancelSimpleButton.TabIndex = 2;
			this.cancelSimpleButton.Text = "Cancel";
			this.cancelSimpleButton.Click += new EventHandler(this.cancelSimpleButton_Click);
			// 
			// dxValidationProvider
			// 
			this.dxValidationProvider.ValidateHiddenControls = false;
			// 
			// ActivityPeriodForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(375, 142);
			this.Controls.Add(this.cancelSimpleButton);
			this.Controls.Add(this.saveSimpleButton);
			this.Controls.Add(this.groupControl);
			this.MaximizeBox = false;
			this.Name = "ActivityPeriodForm";
			this.ShowIcon = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "AddActivityPeriodForm";
			this.Load += new EventHandler(this.ActivityPeriodForm_Load);
			((ISupportInitialize)(this.groupControl)).EndInit();
			this.groupControl.ResumeLayout(false);
			this.groupControl.PerformLayout();
			((ISupportInitialize)(this.weekDayscheckedComboBoxEdit.Properties)).EndInit();
			((ISupportInitialize)(this.startTimeEdit.Properties)).EndInit();
			((ISupportInitialize)(this.endTimeEdit.Properties)).EndInit();
			((ISupportInitialize)(this.dxValidationProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
