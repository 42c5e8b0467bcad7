/*
 * Wraps a DevExpress PopupContainerEdit and ties it to a DateTimeSaveViewModel through an
 * MVVMContext. The popup holds a DateTimeControl with Apply and Cancel buttons. The edit box shows
 * the committed DateTime as text made by Format, while the popup edits the view model's separate
 * DateTimeViewModel. The view model's Saved and Closed events close or cancel the popup.
 * InitializeComponent must run first in the constructor, because it creates popupContainerEdit and
 * mvvmContext, which the rest of the constructor and SetDataContext use.
 */
using System;
using System.ComponentModel;
using System.Text;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// Form field around a PopupContainerEdit. It shows the date as text and hosts a
    /// DateTimeControl with Apply and Cancel buttons in the popup. Nothing is bound until
    /// SetDataContext is called.
    /// </summary>
    public class DateTimePopupControl : XtraUserControl
    {
        private readonly DateTimeControl dateTimeControl;
        private readonly SimpleButton applyButton;
        private readonly SimpleButton cancelButton;
        private DateTimeSaveViewModel dateTimeSaveViewModel;
        private IContainer components;
        private PopupContainerEdit popupContainerEdit;
        private MVVMContext mvvmContext;

        public DateTimePopupControl()
        {
            this.InitializeComponent();

            this.dateTimeControl = new DateTimeControl { Dock = System.Windows.Forms.DockStyle.Fill };
            this.applyButton = new SimpleButton { Text = "Apply", Dock = System.Windows.Forms.DockStyle.Right };
            this.cancelButton = new SimpleButton { Text = "Cancel", Dock = System.Windows.Forms.DockStyle.Right };
            var buttonsPanel = new PanelControl { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 28 };
            buttonsPanel.Controls.Add(this.applyButton);
            // Cancel is added last, so it docks first to the far right and Apply sits to its left.
            buttonsPanel.Controls.Add(this.cancelButton);
            var popupContent = new XtraUserControl { Size = new System.Drawing.Size(227, 255) };
            popupContent.Controls.Add(this.dateTimeControl);
            // Added after the Fill control, the panel docks first and takes the bottom 28 pixels,
            // leaving the rest to the date control.
            popupContent.Controls.Add(buttonsPanel);
            DevExpressControlHelper.InitPopupContainerEdit(this.popupContainerEdit, popupContent);

            this.popupContainerEdit.Properties.NullText = Properties.Resources.NULL_TEXT;

            // Equal minimum and maximum heights fix the control at its designer height of 20,
            // while a width of 0 leaves the width unconstrained.
            this.MinimumSize = new System.Drawing.Size(0, this.Height);
            this.MaximumSize = new System.Drawing.Size(0, this.Height);
        }

        /// <summary>
        /// Call this before use, because Format, the buttons and CloseUp all dereference the view
        /// model.
        /// </summary>
        public void SetDataContext(DateTimeSaveViewModel dateTimeSaveViewModel)
        {
            this.dateTimeSaveViewModel = dateTimeSaveViewModel;
            this.dateTimeSaveViewModel.Saved += this.OnSaved;
            this.dateTimeSaveViewModel.Closed += this.OnClosed;

            // The popup's control edits DateTimeViewModel rather than DateTime, so changes made in
            // the popup are not shown in the edit box until Apply commits them.
            this.dateTimeControl.SetDataContext(dateTimeSaveViewModel.DateTimeViewModel);

            this.mvvmContext.SetViewModel(typeof(DateTimeSaveViewModel), dateTimeSaveViewModel);
            var mvvmContextFluentApi = this.mvvmContext.OfType<DateTimeSaveViewModel>();
            // One-way: Format turns the date into display text.
            mvvmContextFluentApi.SetBinding(
                this.popupContainerEdit,
                edit => edit.EditValue,
                viewModel => viewModel.DateTime,
                this.Format,
                null
            );
            // ReadOnly follows IsReadOnly, which Format also passes to the formatter, so the
            // read-only state changes both editing and the displayed text.
            mvvmContextFluentApi.SetBinding(
                this.popupContainerEdit,
                edit => edit.ReadOnly,
                viewModel => viewModel.IsReadOnly
            );
            // Apply runs ApplyCommand, and Cancel runs the same CloseCommand that
            // popupContainerEdit_CloseUp runs for a cancel-mode close.
            this.applyButton.BindCommand(dateTimeSaveViewModel.ApplyCommand);
            this.cancelButton.BindCommand(dateTimeSaveViewModel.CloseCommand);
        }

        /// <summary>
        /// Builds the display text from the view model's month-year flag, time mask and read-only
        /// flag. Null maps to null, so the edit shows its NullText instead.
        /// </summary>
        private string Format(DateTime? dateTime)
        {
            if (dateTime == null)
                return null;

            var builder = new StringBuilder();
            DateTimeFormatter.FormatDateTime(dateTime.Value, this.dateTimeSaveViewModel.IsMonthYear, this.dateTimeSaveViewModel.TimeMask, builder, this.dateTimeSaveViewModel.IsReadOnly);
            return builder.ToString();
        }

        private void OnSaved()
        {
            // ClosePopup closes without cancel mode, so popupContainerEdit_CloseUp does not run
            // CloseCommand.
            this.popupContainerEdit.ClosePopup();
        }

        private void OnClosed()
        {
            // CancelPopup closes the popup in cancel mode, so nothing is taken from the popup as a
            // new value.
            this.popupContainerEdit.CancelPopup();
        }

        private void popupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Passes the edit's change on to owners as a plain Action, without sender or event
            // arguments.
            this.EditValueChanged?.Invoke();
        }

        public event Action EditValueChanged;

        private void popupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Any close in cancel mode runs the view model's CloseCommand, just as the Cancel
            // button does.
            if (e.CloseMode == PopupCloseMode.Cancel)
            {
                this.dateTimeSaveViewModel.CloseCommand.Execute(default);
            }
        }

        /// <summary>
        /// Disposing components also disposes mvvmContext, because it was created with components
        /// as its container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            this.popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit.Size = new System.Drawing.Size(181, 20);
            this.popupContainerEdit.TabIndex = 0;
            this.popupContainerEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.popupContainerEdit_CloseUp);
            this.popupContainerEdit.EditValueChanged += new System.EventHandler(this.popupContainerEdit_EditValueChanged);
            // 
            // mvvmContext
            // 
            this.mvvmContext.ContainerControl = this;
            // 
            // DateTimePopupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerEdit);
            this.Name = "DateTimePopupControl";
            this.Size = new System.Drawing.Size(181, 20);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
