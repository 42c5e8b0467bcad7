using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine
{
    partial class RevenuePerSlotMachineControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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


        #region XTCE Auto-generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportingPeriodDateTimeRangeControl = new DateTimeRangePopupControl();
            this.reportingPeriodLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.facesCheckedComboBoxEdit = new GroupedCheckedComboBoxEdit();
            this.faceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.grupByPeriodRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.groupByLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.facesCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grupByPeriodRadioGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // reportingPeriodDateTimeRangeControl
            // 
            this.reportingPeriodDateTimeRangeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.reportingPeriodDateTimeRangeControl.Location = new System.Drawing.Point(89, 3);
            this.reportingPeriodDateTimeRangeControl.MaximumSize = new System.Drawing.Size(0, 20);
            this.reportingPeriodDateTimeRangeControl.MinimumSize = new System.Drawing.Size(297, 20);
            this.reportingPeriodDateTimeRangeControl.Name = "reportingPeriodDateTimeRangeControl";
            this.reportingPeriodDateTimeRangeControl.Size = new System.Drawing.Size(297, 20);
            this.reportingPeriodDateTimeRangeControl.TabIndex = 1;
            // 
            // reportingPeriodLabelControl
            // 
            this.reportingPeriodLabelControl.Location = new System.Drawing.Point(3, 6);
            this.reportingPeriodLabelControl.Name = "reportingPeriodLabelControl";
            this.reportingPeriodLabelControl.Size = new System.Drawing.Size(80, 13);
            this.reportingPeriodLabelControl.TabIndex = 0;
            this.reportingPeriodLabelControl.Text = "Reporting period";
            // 
            // facesCheckedComboBoxEdit
            // 
            this.facesCheckedComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.facesCheckedComboBoxEdit.Location = new System.Drawing.Point(32, 67);
            this.facesCheckedComboBoxEdit.Name = "facesCheckedComboBoxEdit";
            this.facesCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.facesCheckedComboBoxEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Return);
            this.facesCheckedComboBoxEdit.Size = new System.Drawing.Size(354, 20);
            this.facesCheckedComboBoxEdit.TabIndex = 5;
            // 
            // faceLabelControl
            // 
            this.faceLabelControl.Location = new System.Drawing.Point(3, 70);
            this.faceLabelControl.Name = "faceLabelControl";
            this.faceLabelControl.Size = new System.Drawing.Size(23, 13);
            this.faceLabelControl.TabIndex = 4;
            this.faceLabelControl.Text = "Face";
            // 
            // grupByPeriodRadioGroup
            // 
            this.grupByPeriodRadioGroup.Location = new System.Drawing.Point(84, 22);
            this.grupByPeriodRadioGroup.Name = "grupByPeriodRadioGroup";
            this.grupByPeriodRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grupByPeriodRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.grupByPeriodRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grupByPeriodRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "weeks"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "months")});
            this.grupByPeriodRadioGroup.Size = new System.Drawing.Size(70, 46);
            this.grupByPeriodRadioGroup.TabIndex = 3;
            // 
            // groupByLabelControl
            // 
            this.groupByLabelControl.Location = new System.Drawing.Point(39, 29);
            this.groupByLabelControl.Name = "groupByLabelControl";
            this.groupByLabelControl.Size = new System.Drawing.Size(44, 13);
            this.groupByLabelControl.TabIndex = 2;
            this.groupByLabelControl.Text = "Group By";
            // 
            // RevenuePerSlotMachineControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupByLabelControl);
            this.Controls.Add(this.reportingPeriodDateTimeRangeControl);
            this.Controls.Add(this.reportingPeriodLabelControl);
            this.Controls.Add(this.facesCheckedComboBoxEdit);
            this.Controls.Add(this.faceLabelControl);
            this.Controls.Add(this.grupByPeriodRadioGroup);
            this.Name = "RevenuePerSlotMachineControl";
            this.Size = new System.Drawing.Size(389, 89);
            ((System.ComponentModel.ISupportInitialize)(this.facesCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grupByPeriodRadioGroup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DateTimeRangePopupControl reportingPeriodDateTimeRangeControl;
        private DevExpress.XtraEditors.LabelControl reportingPeriodLabelControl;
        private GroupedCheckedComboBoxEdit facesCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl faceLabelControl;
        private DevExpress.XtraEditors.RadioGroup grupByPeriodRadioGroup;
        private DevExpress.XtraEditors.LabelControl groupByLabelControl;
    }
}
