/*
 * A WinForms control that shows a date text box above an always-visible calendar, with both driven
 * by a BaseDateTimeViewModel. SetDataContext must run before any editor event fires: it stores the
 * view model, registers it with the MVVM context and binds mask, alignment, calendar view, value,
 * required state and the Today and Clear commands. A text edit runs DateTimeChangedCommand and
 * then copies the view model's DateTime into the calendar. A committed calendar date goes back
 * through ChangeDateCommand. DateTime validation errors travel from ErrorsChanged to the error
 * provider beside the text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
	public class DateTimeControl : XtraUserControl
	{
		private readonly EditorButton todayButton;
		private BaseDateTimeViewModel dateTimeViewModel;
		private System.ComponentModel.IContainer components;
		private DateEdit dateEdit;
		private CalendarControl calendarControl;
		private TableLayoutPanel tableLayoutPanel;
		private MVVMContext mvvmContext;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
		private PanelControl panelControl;
		private SimpleButton clearButton;

		public DateTimeControl()
		{
			InitializeComponent();
			DevExpressControlHelper.IncludeBarManager(this);
			this.dateEdit.Properties.NullText = Resources.NULL_TEXT;
			// Buttons[0] is the Combo button added in InitializeComponent; hiding it removes the
			// drop-down arrow, since the calendar is already on screen.
			this.dateEdit.Properties.Buttons[0].Visible = false;
			this.todayButton = new EditorButton(ButtonPredefines.Glyph) { Image = Resources.DatepickerToday, ToolTip = "Today" };
			this.todayButton.Click += TodayButtonOnClick;
			this.dateEdit.Properties.Buttons.Add(this.todayButton);
		}

		private void TodayButtonOnClick(object sender, EventArgs e)
		{
			// Commits any half-typed text through the editor's validation; the date itself comes
			// from TodayCommand, bound in ApplyTodayCommand.
			dateEdit.DoValidate();
		}

		private void OnErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
		{
			// Only DateTime errors are shown, and only next to the text box.
			if (e.PropertyName == nameof(BaseDateTimeViewModel.DateTime))
			{
				SetError(e.PropertyName, this.dateEdit);
			}
		}

		private void SetError(string propertyName, Control control)
		{
			// Only the first message of the first entry is shown; an empty list clears the icon by
			// passing null.
			var errors = this.dateTimeViewModel.GetErrors(propertyName).Cast<ValidationErrors>().ToList();
			if (errors.Count > 0)
			{
				var error = errors.First().Errors.First();
				this.dxErrorProvider.SetError(control, error.Error.ToString());
			}
			else
				this.dxErrorProvider.SetError(control, null);
		}

		/// <summary>
		/// Each call runs InitializeBindings again, which adds another ErrorsChanged subscription.
		/// </summary>
		public void SetDataContext(BaseDateTimeViewModel dateTimeViewModel)
		{
			this.dateTimeViewModel = dateTimeViewModel;
			// The view model is registered before binding because the fluent API in
			// InitializeBindings resolves it from this context.
			this.mvvmContext.SetViewModel(typeof(BaseDateTimeViewModel), dateTimeViewModel);
			InitializeBindings();
		}

		private void InitializeBindings()
		{
			this.dateTimeViewModel.ErrorsChanged += OnErrorsChanged;
			var fluentAPI = this.mvvmContext.OfType<BaseDateTimeViewModel>();

			ApplyStyleToCalendarMonthEdit(fluentAPI);

			ApplyMask(fluentAPI);

			ApplyStyleToDateEdit(fluentAPI);

			ApplyDate(fluentAPI);

			ApplyRequired(fluentAPI);

			ApplyTodayCommand();

			ApplyClearButton(fluentAPI);
		}

		private void ApplyClearButton(MVVMContextFluentAPI<BaseDateTimeViewModel> fluentAPI)
		{
			// The button shows only when a value is optional: Required true makes Visible false.
			fluentAPI.SetBinding(this.clearButton, button => button.Visible, viewModel => viewModel.Required, isRequired => !isRequired);
			this.clearButton.BindCommand(this.dateTimeViewModel.ClearCommand);
		}

		private void ApplyTodayCommand()
		{
			this.todayButton.BindCommand(this.dateTimeViewModel.TodayCommand);
		}

		private void ApplyRequired(MVVMContextFluentAPI<BaseDateTimeViewModel> fluentAPI)
		{
			// Required true forbids null input; otherwise Default replaces the True set in
			// InitializeComponent.
			fluentAPI.SetBinding(this.dateEdit.Properties, repositoryEdit => repositoryEdit.AllowNullInput, viewModel => viewModel.Required, isRequired => isRequired ? DevExpress.Utils.DefaultBoolean.False : DevExpress.Utils.DefaultBoolean.Default);
		}

		private void ApplyDate(MVVMContextFluentAPI<BaseDateTimeViewModel> fluentAPI)
		{
			fluentAPI.SetBinding(this.dateEdit, edit => edit.EditValue, viewModel => viewModel.DateTime);
		}

		private void ApplyStyleToDateEdit(MVVMContextFluentAPI<BaseDateTimeViewModel> fluentAPI)
		{
			fluentAPI.SetBinding(this.dateEdit.Properties.Appearance.TextOptions, options => options.HAlignment, viewModel => viewModel.IsMonthYear, isMonthYear => isMonthYear ? DevExpress.Utils.HorzAlignment.Center : DevExpress.Utils.HorzAlignment.Default);
		}

		private void ApplyMask(MVVMContextFluentAPI<BaseDateTimeViewModel> fluentAPI)
		{
			fluentAPI.SetBinding(this.dateEdit.Properties, edit => edit.EditMask, viewModel => viewModel.Mask);
		}

		private void ApplyStyleToCalendarMonthEdit(MVVMContextFluentAPI<BaseDateTimeViewModel> fluentAPI)
		{
			// In month/year mode the calendar opens on the year view, so a month is picked rather
			// than a day.
			fluentAPI.SetBinding(this.calendarControl, edit => edit.VistaCalendarViewStyle, viewModel => viewModel.IsMonthYear, isMonthYear => isMonthYear ? VistaCalendarViewStyle.YearView : VistaCalendarViewStyle.Default);
		}

		private void DateTimeEditorsControl_Load(object sender, EventArgs e)
		{
			// Takes the calendar's background so the surrounding panel blends with it.
			this.BackColor = this.calendarControl.BackColor;
		}

		private void dateEdit_DateTimeChanged(object sender, EventArgs e)
		{
			// The view model updates first, so the calendar receives its DateTime rather than the
			// raw editor text.
			this.dateTimeViewModel.DateTimeChangedCommand.Execute(null);
			this.calendarControl.EditValue = this.dateTimeViewModel.DateTime;
		}

		private void dateEdit_Enter(object sender, EventArgs e)
		{
			this.dateTimeViewModel.EnterCommand.Execute(null);
		}

		private void dateEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Always cancelled, so the editor's own popup never opens.
			e.Cancel = true;
		}

		private void dateEdit_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+V and Shift+Insert parse the clipboard with the current culture; unparsable
			// text leaves the value unchanged, and the key is suppressed either way, so raw text
			// is never pasted.
			if ((e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.Insert && e.Shift))
			{
				if (DateTime.TryParse(Clipboard.GetText(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out DateTime dateTime))
				{
					dateEdit.EditValue = dateTime;
				}
				e.SuppressKeyPress = true;
			}
		}

		private void calendarControl_DateTimeCommit(object sender, EventArgs e)
		{
			this.dateTimeViewModel.ChangeDateCommand.Execute(this.calendarControl.DateTime);
		}

		protected override void Dispose(bool disposing)
		{
			// mvvmContext and dxErrorProvider were created inside components, so they are disposed
			// here too.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a one-column, two-row table: the panel with text box and Clear button on top and
		/// the calendar below, with layout suspended until everything is added.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dateEdit = new DateEdit();
			this.calendarControl = new CalendarControl();
			this.tableLayoutPanel = new TableLayoutPanel();
			this.panelControl = new PanelControl();
			this.clearButton = new SimpleButton();
			this.mvvmContext = new MVVMContext(this.components);
			this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.calendarControl.CalendarTimeProperties).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.panelControl).BeginInit();
			this.panelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.mvvmContext).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dxErrorProvider).BeginInit();
			this.SuspendLayout();
			// 
			// dateEdit
			// 
			this.dateEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dateEdit.EditValue = null;
			this.dateEdit.Location = new System.Drawing.Point(22, 5);
			this.dateEdit.Margin = new Padding(30, 5, 30, 0);
			this.dateEdit.Name = "dateEdit";
			this.dateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.dateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.dateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.dateEdit.Properties.DisplayFormat.FormatString = "G";
			this.dateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dateEdit.Properties.EditFormat.FormatString = "G";
			this.dateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.dateEdit.Size = new System.Drawing.Size(140, 20);
			this.dateEdit.TabIndex = 0;
			this.dateEdit.DateTimeChanged += new EventHandler(this.dateEdit_DateTimeChanged);
			this.dateEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.dateEdit_QueryPopUp);
			this.dateEdit.Enter += new EventHandler(this.dateEdit_Enter);
			this.dateEdit.KeyDown += new KeyEventHandler(this.dateEdit_KeyDown);
			// 
			// calendarControl
			// 
			this.calendarControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.calendarControl.AutoSize = false;
			this.calendarControl.BorderStyle = BorderStyles.NoBorder;
			this.calendarControl.ButtonsStyle = BorderStyles.Simple;
			this.calendarControl.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.calendarControl.Location = new System.Drawing.Point(0, 26);
			this.calendarControl.Margin = new Padding(0);
			this.calendarControl.Name = "calendarControl";
			this.calendarControl.ShowTodayButton = false;
			this.calendarControl.ShowWeekNumbers = true;
			this.calendarControl.Size = new System.Drawing.Size(227, 224);
			this.calendarControl.TabIndex = 1;
			this.calendarControl.DateTimeCommit += new EventHandler(this.calendarControl_DateTimeCommit);
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.panelControl, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.calendarControl, 0, 1);
			this.tableLayoutPanel.Dock = DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(227, 249);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// panelControl
			// 
			this.panelControl.BorderStyle = BorderStyles.NoBorder;
			this.panelControl.Controls.Add(this.clearButton);
			this.panelControl.Controls.Add(this.dateEdit);
			this.panelControl.Location = new System.Drawing.Point(0, 0);
			this.panelControl.Margin = new Padding(0);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(227, 26);
			this.panelControl.TabIndex = 0;
			this.panelControl.UseDisabledStatePainter = false;
			// 
			// clearButton
			// 
			this.clearButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.clearButton.Location = new System.Drawing.Point(168, 5);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(36, 20);
			this.clearButton.TabIndex = 1;
			this.clearButton.Text = "Clear";
			// 
			// mvvmContext
			// 
			this.mvvmContext.ContainerControl = this;
			// 
			// dxErrorProvider
			// 
			this.dxErrorProvider.ContainerControl = this;
			// 
			// DateTimeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "DateTimeControl";
			this.Size = new System.Drawing.Size(227, 249);
			this.Load += new EventHandler(this.DateTimeEditorsControl_Load);
			((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dateEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.calendarControl.CalendarTimeProperties).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.panelControl).EndInit();
			this.panelControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.mvvmContext).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dxErrorProvider).EndInit();
			this.ResumeLayout(false);
		}
	}

}
