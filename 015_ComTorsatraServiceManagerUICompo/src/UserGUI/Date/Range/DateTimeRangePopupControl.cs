/*
 * A DevExpress WinForms control that shows a date-time range as text in a PopupContainerEdit,
 * opens a DateTimeRangeControl in its popup for editing, and offers previous/next period arrow
 * buttons. SetDataContext must be called after construction. It subscribes to the view model's
 * Saved and Closed events, gives the same view model to the popup control and the MVVMContext, and
 * then creates the bindings. These bindings format DateTimeRange into the edit value and tie the
 * arrow buttons to the period commands. A save closes the popup and clears validation errors,
 * while a cancelled popup runs the view model's CloseCommand. Each text change updates the tooltip
 * and raises EditValueChanged.
 */
#nullable enable

using System;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Mvvm.Native;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range
{
    public class DateTimeRangePopupControl : XtraUserControl, IValidatedControl
    {
        private readonly EditorButton nextPeriodButton;
        private readonly EditorButton prevPeriodButton;
        private readonly DateTimeRangeControl dateTimeRangeControl;
        /// <summary>
        /// Set by SetValidationRules and cleared by ResetValidationRules; ClearErrors does nothing
        /// while it is null.
        /// </summary>
        private DXValidationProvider? validationProvider;
        private readonly ToolTipItem toolTipItem;
        /// <summary>
        /// Null until SetDataContext; every member that dereferences it with ! assumes that call
        /// has already happened.
        /// </summary>
        private DateTimeRangeViewModel? dateTimeRangeViewModel;
        private IContainer components;
        private PopupContainerEdit popupContainerEdit;
        private MVVMContext mvvmContext;

        public DateTimeRangePopupControl()
        {
            this.InitializeComponent();

            // InitializeComponent has already added the designer's Combo button at index 0, which
            // is hidden next.
            var editorButtons = popupContainerEdit.Properties.Buttons;

            // System Control Popup
            editorButtons[0].Visible = false;

            // System Control "Next Period"
            this.nextPeriodButton = new EditorButton(ButtonPredefines.Right);
            // Buttons are added in the order next, prev, custom popup; prev has IsLeft set and
            // sits on the left side of the editor.
            editorButtons.Add(this.nextPeriodButton);

            // System Control "Prev Period"
            this.prevPeriodButton = new EditorButton(ButtonPredefines.Left) { IsLeft = true };
            editorButtons.Add(this.prevPeriodButton);

            // Custom Control Popup
            var customPopupButton = new EditorButton(default) { IsDefaultButton = true, Image = Properties.Resources.DatepickerPopup };
            // With the built-in Combo button hidden, this handler is what opens the popup.
            customPopupButton.Click += this.OnPopupButtonClick;
            editorButtons.Add(customPopupButton);

            this.dateTimeRangeControl = new DateTimeRangeControl();
            DevExpressControlHelper.InitPopupContainerEdit(this.popupContainerEdit, this.dateTimeRangeControl);

            // The colour markup renders because AllowHtmlDraw is switched on in
            // InitializeComponent.
            this.popupContainerEdit.Properties.NullText = $"<color=gray>{Properties.Resources.NULL_TEXT}</color>";

            this.toolTipItem = new ToolTipItem { AllowHtmlText = DefaultBoolean.True };
            // The tooltip takes the edit's vertical alignment and, with AllowHtmlText, renders the
            // same markup the edit shows.
            this.toolTipItem.Appearance.TextOptions.VAlignment = this.popupContainerEdit.Properties.Appearance.TextOptions.VAlignment;
            var superToolTip = new SuperToolTip();
            superToolTip.Items.Add(this.toolTipItem);
            this.popupContainerEdit.SuperTip = superToolTip;

            // Pinning minimum and maximum height to the current height keeps the control's height
            // fixed; a zero width leaves the width unconstrained.
            this.MinimumSize = new System.Drawing.Size(0, this.Height);
            this.MaximumSize = new System.Drawing.Size(0, this.Height);
        }

        public void SetDataContext(DateTimeRangeViewModel dateTimeRangeViewModel)
        {
            this.dateTimeRangeViewModel = dateTimeRangeViewModel;
            this.dateTimeRangeViewModel.Saved += this.OnSaved;
            this.dateTimeRangeViewModel.Closed += this.OnClosed;

            this.dateTimeRangeControl.SetDataContext(dateTimeRangeViewModel);

            // The view model must be registered with the MVVMContext before InitializeBindings,
            // whose fluent API binds against it.
            this.mvvmContext.SetViewModel(typeof(DateTimeRangeViewModel), dateTimeRangeViewModel);
            this.InitializeBindings();
        }

        private void InitializeBindings()
        {
            var mvvmContextFluentApi = this.mvvmContext.OfType<DateTimeRangeViewModel>();

            // DateTimeRange is passed through Format to produce the edit's text; no back converter
            // is given.
            mvvmContextFluentApi.SetBinding(
                this.popupContainerEdit,
                edit => edit.EditValue,
                viewModel => viewModel.DateTimeRange,
                this.Format,
                null
            );

            // The arrows are visible only while the view model reports a calendar period, or a
            // rolling period with a rolling type set.
            mvvmContextFluentApi.SetBinding(
                this.nextPeriodButton,
                button => button.Visible,
                viewModel => viewModel.CalendarPeriodEnabled
            );
            // Relies on SetDataContext having stored the view model; the ! only silences the
            // nullable warning.
            this.nextPeriodButton.BindCommand(this.dateTimeRangeViewModel!.NextPeriodCommand);

            mvvmContextFluentApi.SetBinding(
                this.prevPeriodButton,
                button => button.Visible,
                viewModel => viewModel.CalendarPeriodEnabled
            );
            this.prevPeriodButton.BindCommand(this.dateTimeRangeViewModel!.PrevPeriodCommand);
        }

        private void OnPopupButtonClick(object? sender, EventArgs e)
        {
            // The popup is opened explicitly because the constructor hid the designer's Combo
            // button.
            this.popupContainerEdit.ShowPopup();
        }

        private void OnSaved()
        {
            // ClosePopup closes the popup without cancelling, so popupContainerEdit_CloseUp does
            // not run CloseCommand after a save; errors are cleared because the saved range
            // replaces the shown value.
            this.popupContainerEdit.ClosePopup();
            ClearErrors(this.popupContainerEdit);
        }

        private void OnClosed()
        {
            // CancelPopup closes the popup without accepting its content.
            this.popupContainerEdit.CancelPopup();
        }

        /// <summary>
        /// Serves as the EditValue binding converter. It picks the DateTimeFormatter method by the
        /// range's period type and passes in the view model's month-year flag. The result may
        /// contain HTML markup, which the view model's FormattedDateRange strips for its own text.
        /// </summary>
        private string? Format(BLDateTimeRange? range)
        {
            if (range is null)
                return null;

            var periodType = range.Period;
            var isMonthYear = this.dateTimeRangeViewModel!.IsMonthYear;
            switch (periodType)
            {
                case PeriodType.Custom:
                    return DateTimeFormatter.FormatCustomPeriod(range, isMonthYear, this.dateTimeRangeViewModel.TimeMask);
                case PeriodType.Calendar:
                    return DateTimeFormatter.FormatCalendarPeriod(range, isMonthYear);
                case PeriodType.Rolling:
                    return DateTimeFormatter.FormatRollingPeriod(range, isMonthYear);
                default:
                    // A PeriodType outside these three throws instead of showing empty text.
                    throw new TorsatraException($"Unsupported range period type: {periodType}");
            }
        }

        private void popupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue holds the string produced by Format, so the cast holds; when it is empty,
            // the tooltip shows the grey null text.
            this.toolTipItem.Text = this.popupContainerEdit.EditValue is not null ? (string)this.popupContainerEdit.EditValue : this.popupContainerEdit.Properties.NullText;
            // Raised after the tooltip is updated, on every EditValue change, including changes
            // pushed by the binding.
            this.EditValueChanged?.Invoke();
        }

        public event Action? EditValueChanged;

        private void popupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Only a cancelled close tells the view model to close; a normal close after a save is
            // left alone.
            if (e.CloseMode == PopupCloseMode.Cancel)
            {
                this.dateTimeRangeViewModel!.CloseCommand.Execute(default);
            }
        }

        public void SetValidationRules(DXValidationProvider validationProvider, ICollection<ValidationRule?>? validationRules)
        {
            // All given rules are wrapped in one ChainValidationRule on the edit. The provider is
            // kept so its errors can be cleared later.
            validationProvider.SetValidationRule(this.popupContainerEdit, new BaseUIC.ValidationRules.ChainValidationRule(validationRules));
            this.validationProvider = validationProvider;
        }

        public void ResetValidationRules(DXValidationProvider validationProvider)
        {
            // Removing the rule and forgetting the provider turns ClearErrors into a no-op.
            validationProvider.SetValidationRule(this.popupContainerEdit, null);
            this.validationProvider = null;
        }

        private void DateTimeRangePopupControl_EnabledChanged(object sender, EventArgs e)
        {
            // Errors are removed when the control is disabled; re-enabling does not bring them
            // back.
            if (!this.Enabled)
            {
                ClearErrors(this.popupContainerEdit);
            }
        }

        private void ClearErrors(Control control)
        {
            this.validationProvider?.RemoveControlError(control);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // popupContainerEdit
            // 
            this.popupContainerEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerEdit.Location = new System.Drawing.Point(0, 0);
            this.popupContainerEdit.Name = "popupContainerEdit";
            this.popupContainerEdit.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.popupContainerEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.popupContainerEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit.Size = new System.Drawing.Size(181, 20);
            this.popupContainerEdit.TabIndex = 2;
            this.popupContainerEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.popupContainerEdit_CloseUp);
            this.popupContainerEdit.EditValueChanged += new System.EventHandler(this.popupContainerEdit_EditValueChanged);
            // 
            // mvvmContext
            // 
            this.mvvmContext.ContainerControl = this;
            // 
            // DateTimeRangePopupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerEdit);
            this.Name = "DateTimeRangePopupControl";
            this.Size = new System.Drawing.Size(181, 20);
            this.EnabledChanged += new System.EventHandler(this.DateTimeRangePopupControl_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
