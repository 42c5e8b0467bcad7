/*
 * Dialog for reserving all slot machines for a number of hours. It shows the occupied and reserved
 * totals, takes the hours in a masked text box, and forwards the Reserve and Cancel clicks to the
 * presenter. OnLoad and OnSave pass their result on to the presenter through Invoke, so the
 * presenter's handlers run on the form's thread. SetPresenter must be called before any click or
 * callback, because every handler dereferences the presenter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.ReserveAll {
    internal class ReserveAllSlotMachinesForm : BaseForm {
        ReserveAllSlotMachinesPresenter presenter;

        public ReserveAllSlotMachinesForm() {
            InitializeComponent();

            this.IncludeBarManager();
            // The validation rule registered here is checked in saveSimpleButton_Click before any
            // save.
            this.hoursTextEdit.SetTextEditMask(Base.LocalValidityMasks.Integer2);
            this.dxValidationProvider.SetValidationRule(this.hoursTextEdit, new NullValidationRule());

            // The totals start blank and are filled only after a successful load.
            this.totalOccupiedLabelControl.Text = null;
            this.totalReservedLabelControl.Text = null;
        }

        public void SetPresenter(ReserveAllSlotMachinesPresenter presenter) {
            this.presenter = presenter;
        }

        public void SetTotalOccupied(int occupiedMachines) {
            this.totalOccupiedLabelControl.Text = occupiedMachines.ToString();
        }

        public void SetTotalReserved(int reservedMachines) {
            this.totalReservedLabelControl.Text = reservedMachines.ToString();
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null EditValue and throws on a value that is not an
        /// integer.
        /// </summary>
        public int Hours {
            get { return Convert.ToInt32(this.hoursTextEdit.EditValue); }
            set { this.hoursTextEdit.EditValue = value; }
        }

        void cancelSimpleButton_Click(object sender, EventArgs e) {
            this.presenter.Cancel();
        }

        public void EnableSave(bool enable) {
            this.saveSimpleButton.Enabled = enable;
        }

        public void OnLoad(bool isLoaded) {
            // Invoke blocks the caller until the presenter has run on the form's thread. It throws
            // if the window handle does not exist yet or has been destroyed.
            Invoke((MethodInvoker) (() => { presenter.OnLoad(isLoaded); }));
        }

        public void OnSave(bool isLoaded) {
            Invoke((MethodInvoker)(() => { presenter.OnSave(isLoaded); }));
        }

        void saveSimpleButton_Click(object sender, EventArgs e) {
            // A failed validation skips Save and leaves the Reserve button enabled.
            if (!this.dxValidationProvider.Validate()) {
                return;
            }

            this.presenter.Save();
        }

        /// <summary>
        /// Disposing components also disposes dxValidationProvider, which was created inside that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
        private DevExpress.XtraEditors.LabelControl totalOccupiedTextLabelControl;
        private DevExpress.XtraEditors.LabelControl totalOccupiedLabelControl;
        private DevExpress.XtraEditors.LabelControl totalReservedTextLabelControl;
        private DevExpress.XtraEditors.LabelControl totalReservedLabelControl;
        private DevExpress.XtraEditors.LabelControl reservedMachinesLabelControl;
        /// <summary>
        /// Read and written only through the Hours property.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit hoursTextEdit;
        private DevExpress.XtraEditors.LabelControl hoursLabelControl;
        private DevExpress.XtraEditors.LabelControl warningLabelControl;
        private DevExpress.XtraEditors.PictureEdit warningPictureEdit;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.totalOccupiedTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.totalOccupiedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.totalReservedTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.totalReservedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.reservedMachinesLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.hoursTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.hoursLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.warningLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.warningPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.hoursTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.Location = new System.Drawing.Point(197, 112);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 10;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSimpleButton.Location = new System.Drawing.Point(116, 112);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 9;
            this.saveSimpleButton.Text = "Reserve";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // totalOccupiedTextLabelControl
            // 
            this.totalOccupiedTextLabelControl.Location = new System.Drawing.Point(13, 13);
            this.totalOccupiedTextLabelControl.Name = "totalOccupiedTextLabelControl";
            this.totalOccupiedTextLabelControl.Size = new System.Drawing.Size(73, 13);
            this.totalOccupiedTextLabelControl.TabIndex = 0;
            this.totalOccupiedTextLabelControl.Text = "Total occupied:";
            // 
            // totalOccupiedLabelControl
            // 
            this.totalOccupiedLabelControl.Location = new System.Drawing.Point(93, 13);
            this.totalOccupiedLabelControl.Name = "totalOccupiedLabelControl";
            this.totalOccupiedLabelControl.Size = new System.Drawing.Size(66, 13);
            this.totalOccupiedLabelControl.TabIndex = 1;
            this.totalOccupiedLabelControl.Text = "totalOccupied";
            // 
            // totalReservedTextLabelControl
            // 
            this.totalReservedTextLabelControl.Location = new System.Drawing.Point(13, 33);
            this.totalReservedTextLabelControl.Name = "totalReservedTextLabelControl";
            this.totalReservedTextLabelControl.Size = new System.Drawing.Size(74, 13);
            this.totalReservedTextLabelControl.TabIndex = 2;
            this.totalReservedTextLabelControl.Text = "Total reserved:";
            // 
            // totalReservedLabelControl
            // 
            this.totalReservedLabelControl.Location = new System.Drawing.Point(93, 33);
            this.totalReservedLabelControl.Name = "totalReservedLabelControl";
            this.totalReservedLabelControl.Size = new System.Drawing.Size(68, 13);
            this.totalReservedLabelControl.TabIndex = 3;
            this.totalReservedLabelControl.Text = "totalReserved";
            // 
            // reservedMachinesLabelControl
            // 
            this.reservedMachinesLabelControl.Location = new System.Drawing.Point(13, 58);
            this.reservedMachinesLabelControl.Name = "reservedMachinesLabelControl";
            this.reservedMachinesLabelControl.Size = new System.Drawing.Size(110, 13);
            this.reservedMachinesLabelControl.TabIndex = 4;
            this.reservedMachinesLabelControl.Text = "Reserved machines for";
            // 
            // hoursTextEdit
            // 
            this.hoursTextEdit.Location = new System.Drawing.Point(129, 55);
            this.hoursTextEdit.Name = "hoursTextEdit";
            this.hoursTextEdit.Size = new System.Drawing.Size(36, 20);
            this.hoursTextEdit.TabIndex = 5;
            // 
            // hoursLabelControl
            // 
            this.hoursLabelControl.Location = new System.Drawing.Point(171, 58);
            this.hoursLabelControl.Name = "hoursLabelControl";
            this.hoursLabelControl.Size = new System.Drawing.Size(27, 13);
            this.hoursLabelControl.TabIndex = 6;
            this.hoursLabelControl.Text = "hours";
            // 
            // warningLabelControl
            // 
            this.warningLabelControl.Location = new System.Drawing.Point(34, 83);
            this.warningLabelControl.Name = "warningLabelControl";
            this.warningLabelControl.Size = new System.Drawing.Size(217, 13);
            this.warningLabelControl.TabIndex = 8;
            this.warningLabelControl.Text = "Active players will be removed from machines";
            // 
            // warningPictureEdit
            // 
            this.warningPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.warning;
            this.warningPictureEdit.Location = new System.Drawing.Point(11, 79);
            this.warningPictureEdit.Name = "warningPictureEdit";
            this.warningPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.warningPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.warningPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.warningPictureEdit.Size = new System.Drawing.Size(20, 20);
            this.warningPictureEdit.TabIndex = 7;
            this.warningPictureEdit.Properties.AllowFocused = false;
            this.warningPictureEdit.Properties.ShowMenu = false;
            this.warningPictureEdit.Properties.ReadOnly = true;
            // 
            // ReserveAllSlotMachinesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 147);
            this.Controls.Add(this.warningPictureEdit);
            this.Controls.Add(this.warningLabelControl);
            this.Controls.Add(this.hoursLabelControl);
            this.Controls.Add(this.hoursTextEdit);
            this.Controls.Add(this.reservedMachinesLabelControl);
            this.Controls.Add(this.totalReservedLabelControl);
            this.Controls.Add(this.totalReservedTextLabelControl);
            this.Controls.Add(this.totalOccupiedLabelControl);
            this.Controls.Add(this.totalOccupiedTextLabelControl);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.cancelSimpleButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ReserveAllSlotMachinesForm";
            this.ShowIcon = false;
            this.Text = "Reserve All Machines";
            ((System.ComponentModel.ISupportInitialize)(this.hoursTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
