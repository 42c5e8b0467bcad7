/*
 * A modal settings dialog that copies mail, filter-preset, font, proxy, auto-update and time
 * offset values from singleton config objects into DevExpress editors when it is constructed, and
 * writes them back when OK is pressed. The constructor fills the editors from each config's
 * Instance. saveButton_Click checks the update period, saves each config in turn, asks the
 * auto-update manager for its status, and passes the offset to the time zone manager only if it
 * changed. Cancel closes through its DialogResult without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.AutoUpdater;
using ConfigAutoUpdaterConfig = Com.Torsatra.ServiceManager.Config.Settings.AutoUpdaterConfig;
using Tab = DevExpress.XtraTab;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
	public class ApplicationSettingsForm : Com.Torsatra.ServiceManager.UIComponents.BaseUIC.BaseForm
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region -- Controls --

        private Tab.XtraTabControl xtraTabControl;
        private Tab.XtraTabPage xtraTabPage1;
        private Tab.XtraTabPage xtraTabPage2;
        private Tab.XtraTabPage xtraTabPage3;
        private SimpleButton okBtn;
        private SimpleButton cancelBtn;
        private LabelControl label1;
        private LabelControl label2;
        private TextEdit mailToField;
        private TextEdit mailSmtpField;
        private LabelControl label3;
        private TextEdit fromField;
        private LabelControl label6;
        private CheckEdit enableCheckEditor;
        private CheckEdit confirmCheckEditor;
        private SpinEdit periodNumericEditor;
        private GroupControl groupBox1;
        private PanelControl panel1;
        private PanelControl panel2;
        private RadioGroup radioGroup;
        private Tab.XtraTabPage xtraTabTimeZone;
        private PanelControl panelTimeZone;
        private Tab.XtraTabPage xtraTabTimeOffset;
        private PanelControl panelTimeOffset;
        /// <summary>
        /// Set up in InitializeComponent: the hours editor ranges from -12 to 13, and the minutes
        /// editor from 0 to 55 in steps of 5.
        /// </summary>
        private SpinEdit timeOffsetHoursEdit;
        private SpinEdit timeOffsetMinsEdit;
        private LabelControl lblTimeOffset;
        private LabelControl lblTimeDevider;
        private Tab.XtraTabPage fontXtraTabPage;
        private LabelControl fontLabelControl;
        private FontEdit fontEdit;
        private LabelControl fontWarningLabelControl;
        private Tab.XtraTabPage proxyXtraTabPage;
        private RadioGroup proxyRadioGroup;
        private LabelControl proxyWarningLabelControl;

        #endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )                
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		// Required method for Designer support
		private void InitializeComponent()
		{
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.confirmCheckEditor = new DevExpress.XtraEditors.CheckEdit();
            this.periodNumericEditor = new DevExpress.XtraEditors.SpinEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.enableCheckEditor = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.xtraTabTimeZone = new DevExpress.XtraTab.XtraTabPage();
            this.panelTimeZone = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabTimeOffset = new DevExpress.XtraTab.XtraTabPage();
            this.panelTimeOffset = new DevExpress.XtraEditors.PanelControl();
            this.lblTimeOffset = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeDevider = new DevExpress.XtraEditors.LabelControl();
            this.timeOffsetMinsEdit = new DevExpress.XtraEditors.SpinEdit();
            this.timeOffsetHoursEdit = new DevExpress.XtraEditors.SpinEdit();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.fromField = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.mailSmtpField = new DevExpress.XtraEditors.TextEdit();
            this.mailToField = new DevExpress.XtraEditors.TextEdit();
            this.fontXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.fontWarningLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.fontLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.fontEdit = new DevExpress.XtraEditors.FontEdit();
            this.proxyXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.proxyRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.okBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.proxyWarningLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confirmCheckEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodNumericEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableCheckEditor.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).BeginInit();
            this.xtraTabTimeZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTimeZone)).BeginInit();
            this.xtraTabTimeOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTimeOffset)).BeginInit();
            this.panelTimeOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeOffsetMinsEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeOffsetHoursEdit.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fromField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailSmtpField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailToField.Properties)).BeginInit();
            this.fontXtraTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fontEdit.Properties)).BeginInit();
            this.proxyXtraTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.proxyRadioGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl.Location = new System.Drawing.Point(13, 14);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl.Size = new System.Drawing.Size(462, 182);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabTimeZone,
            this.xtraTabTimeOffset,
            this.xtraTabPage3,
            this.fontXtraTabPage,
            this.proxyXtraTabPage});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panel2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(456, 154);
            this.xtraTabPage1.Text = "Autoupdate";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this.confirmCheckEditor);
            this.panel2.Controls.Add(this.periodNumericEditor);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.enableCheckEditor);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(456, 154);
            this.panel2.TabIndex = 0;
            // 
            // confirmCheckEditor
            // 
            this.confirmCheckEditor.Location = new System.Drawing.Point(16, 43);
            this.confirmCheckEditor.Name = "confirmCheckEditor";
            this.confirmCheckEditor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.confirmCheckEditor.Properties.Appearance.Options.UseBackColor = true;
            this.confirmCheckEditor.Properties.Caption = "Confirm on update loading";
            this.confirmCheckEditor.Size = new System.Drawing.Size(288, 19);
            this.confirmCheckEditor.TabIndex = 1;
            // 
            // periodNumericEditor
            // 
            this.periodNumericEditor.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.periodNumericEditor.Location = new System.Drawing.Point(286, 101);
            this.periodNumericEditor.Name = "periodNumericEditor";
            this.periodNumericEditor.Size = new System.Drawing.Size(112, 20);
            this.periodNumericEditor.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.label6.Location = new System.Drawing.Point(119, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(161, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Update check period (in minutes):";
            // 
            // enableCheckEditor
            // 
            this.enableCheckEditor.Location = new System.Drawing.Point(16, 17);
            this.enableCheckEditor.Name = "enableCheckEditor";
            this.enableCheckEditor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.enableCheckEditor.Properties.Appearance.Options.UseBackColor = true;
            this.enableCheckEditor.Properties.Caption = "Enable update check";
            this.enableCheckEditor.Size = new System.Drawing.Size(264, 19);
            this.enableCheckEditor.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.panel1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(456, 154);
            this.xtraTabPage2.Text = "Common";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(456, 154);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Appearance.Options.UseBackColor = true;
            this.groupBox1.Controls.Add(this.radioGroup);
            this.groupBox1.Location = new System.Drawing.Point(8, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(442, 103);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Filter management";
            // 
            // radioGroup
            // 
            this.radioGroup.Location = new System.Drawing.Point(6, 14);
            this.radioGroup.Name = "radioGroup";
            this.radioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Always save the changes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Never save the changes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Prompt user for saving")});
            this.radioGroup.Size = new System.Drawing.Size(151, 88);
            this.radioGroup.TabIndex = 1;
            // 
            // xtraTabTimeZone
            // 
            this.xtraTabTimeZone.Controls.Add(this.panelTimeZone);
            this.xtraTabTimeZone.Name = "xtraTabTimeZone";
            this.xtraTabTimeZone.PageEnabled = false;
            this.xtraTabTimeZone.PageVisible = false;
            this.xtraTabTimeZone.Size = new System.Drawing.Size(456, 154);
            this.xtraTabTimeZone.Text = "Time Zone";
            // 
            // panelTimeZone
            // 
            this.panelTimeZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTimeZone.Location = new System.Drawing.Point(0, 0);
            this.panelTimeZone.Name = "panelTimeZone";
            this.panelTimeZone.Size = new System.Drawing.Size(456, 154);
            this.panelTimeZone.TabIndex = 2;
            // 
            // xtraTabTimeOffset
            // 
            this.xtraTabTimeOffset.Controls.Add(this.panelTimeOffset);
            this.xtraTabTimeOffset.Name = "xtraTabTimeOffset";
            this.xtraTabTimeOffset.Size = new System.Drawing.Size(456, 154);
            this.xtraTabTimeOffset.Text = "Time Offset";
            // 
            // panelTimeOffset
            // 
            this.panelTimeOffset.Controls.Add(this.lblTimeOffset);
            this.panelTimeOffset.Controls.Add(this.lblTimeDevider);
            this.panelTimeOffset.Controls.Add(this.timeOffsetMinsEdit);
            this.panelTimeOffset.Controls.Add(this.timeOffsetHoursEdit);
            this.panelTimeOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTimeOffset.Location = new System.Drawing.Point(0, 0);
            this.panelTimeOffset.Name = "panelTimeOffset";
            this.panelTimeOffset.Size = new System.Drawing.Size(456, 154);
            this.panelTimeOffset.TabIndex = 0;
            // 
            // lblTimeOffset
            // 
            this.lblTimeOffset.Location = new System.Drawing.Point(19, 23);
            this.lblTimeOffset.Name = "lblTimeOffset";
            this.lblTimeOffset.Size = new System.Drawing.Size(56, 13);
            this.lblTimeOffset.TabIndex = 0;
            this.lblTimeOffset.Text = "Time Offset";
            // 
            // lblTimeDevider
            // 
            this.lblTimeDevider.Location = new System.Drawing.Point(133, 23);
            this.lblTimeDevider.Name = "lblTimeDevider";
            this.lblTimeDevider.Size = new System.Drawing.Size(4, 13);
            this.lblTimeDevider.TabIndex = 3;
            this.lblTimeDevider.Text = ":";
            // 
            // timeOffsetMinsEdit
            // 
            this.timeOffsetMinsEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.timeOffsetMinsEdit.Location = new System.Drawing.Point(141, 18);
            this.timeOffsetMinsEdit.Name = "timeOffsetMinsEdit";
            this.timeOffsetMinsEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeOffsetMinsEdit.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.timeOffsetMinsEdit.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.timeOffsetMinsEdit.Properties.Mask.EditMask = "d2";
            this.timeOffsetMinsEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.timeOffsetMinsEdit.Properties.MaxLength = 2;
            this.timeOffsetMinsEdit.Properties.MaxValue = new decimal(new int[] {
            55,
            0,
            0,
            0});
            this.timeOffsetMinsEdit.Size = new System.Drawing.Size(46, 20);
            this.timeOffsetMinsEdit.TabIndex = 2;
            // 
            // timeOffsetHoursEdit
            // 
            this.timeOffsetHoursEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.timeOffsetHoursEdit.Location = new System.Drawing.Point(79, 18);
            this.timeOffsetHoursEdit.Name = "timeOffsetHoursEdit";
            this.timeOffsetHoursEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeOffsetHoursEdit.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.timeOffsetHoursEdit.Properties.Mask.EditMask = "d2";
            this.timeOffsetHoursEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.timeOffsetHoursEdit.Properties.MaxLength = 3;
            this.timeOffsetHoursEdit.Properties.MaxValue = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.timeOffsetHoursEdit.Properties.MinValue = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.timeOffsetHoursEdit.Size = new System.Drawing.Size(46, 20);
            this.timeOffsetHoursEdit.TabIndex = 1;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.label3);
            this.xtraTabPage3.Controls.Add(this.fromField);
            this.xtraTabPage3.Controls.Add(this.label2);
            this.xtraTabPage3.Controls.Add(this.label1);
            this.xtraTabPage3.Controls.Add(this.mailSmtpField);
            this.xtraTabPage3.Controls.Add(this.mailToField);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.PageEnabled = false;
            this.xtraTabPage3.PageVisible = false;
            this.xtraTabPage3.Size = new System.Drawing.Size(456, 154);
            this.xtraTabPage3.Text = "Mail";
            // 
            // label3
            // 
            this.label3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.label3.Location = new System.Drawing.Point(8, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "From:";
            // 
            // fromField
            // 
            this.fromField.Location = new System.Drawing.Point(88, 17);
            this.fromField.Name = "fromField";
            this.fromField.Size = new System.Drawing.Size(319, 20);
            this.fromField.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(8, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "SMTP Server:";
            // 
            // label1
            // 
            this.label1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.label1.Location = new System.Drawing.Point(8, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "To:";
            // 
            // mailSmtpField
            // 
            this.mailSmtpField.Location = new System.Drawing.Point(88, 86);
            this.mailSmtpField.Name = "mailSmtpField";
            this.mailSmtpField.Size = new System.Drawing.Size(319, 20);
            this.mailSmtpField.TabIndex = 2;
            // 
            // mailToField
            // 
            this.mailToField.Location = new System.Drawing.Point(88, 52);
            this.mailToField.Name = "mailToField";
            this.mailToField.Size = new System.Drawing.Size(319, 20);
            this.mailToField.TabIndex = 1;
            // 
            // fontXtraTabPage
            // 
            this.fontXtraTabPage.Controls.Add(this.fontWarningLabelControl);
            this.fontXtraTabPage.Controls.Add(this.fontLabelControl);
            this.fontXtraTabPage.Controls.Add(this.fontEdit);
            this.fontXtraTabPage.Name = "fontXtraTabPage";
            this.fontXtraTabPage.Size = new System.Drawing.Size(456, 154);
            this.fontXtraTabPage.Text = "Application Font";
            // 
            // fontWarningLabelControl
            // 
            this.fontWarningLabelControl.Appearance.ForeColor = System.Drawing.Color.Red;
            this.fontWarningLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.fontWarningLabelControl.Location = new System.Drawing.Point(20, 44);
            this.fontWarningLabelControl.Name = "fontWarningLabelControl";
            this.fontWarningLabelControl.Size = new System.Drawing.Size(201, 26);
            this.fontWarningLabelControl.TabIndex = 2;
            this.fontWarningLabelControl.Text = "After application font  has been changed the Service Manager must be restarted!";
            // 
            // fontLabelControl
            // 
            this.fontLabelControl.Location = new System.Drawing.Point(20, 15);
            this.fontLabelControl.Name = "fontLabelControl";
            this.fontLabelControl.Size = new System.Drawing.Size(26, 13);
            this.fontLabelControl.TabIndex = 0;
            this.fontLabelControl.Text = "Font:";
            // 
            // fontEdit
            // 
            this.fontEdit.Location = new System.Drawing.Point(52, 12);
            this.fontEdit.Name = "fontEdit";
            this.fontEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEdit.Size = new System.Drawing.Size(230, 20);
            this.fontEdit.TabIndex = 1;
            // 
            // proxyXtraTabPage
            // 
            this.proxyXtraTabPage.Controls.Add(this.proxyWarningLabelControl);
            this.proxyXtraTabPage.Controls.Add(this.proxyRadioGroup);
            this.proxyXtraTabPage.Name = "proxyXtraTabPage";
            this.proxyXtraTabPage.Size = new System.Drawing.Size(456, 154);
            this.proxyXtraTabPage.Text = "Proxy";
            // 
            // proxyRadioGroup
            // 
            this.proxyRadioGroup.Location = new System.Drawing.Point(12, 9);
            this.proxyRadioGroup.Name = "proxyRadioGroup";
            this.proxyRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.proxyRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.proxyRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.proxyRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Direct connection to the Internet"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Use system proxy settings")});
            this.proxyRadioGroup.Size = new System.Drawing.Size(234, 64);
            this.proxyRadioGroup.TabIndex = 0;
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.Location = new System.Drawing.Point(319, 212);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 24);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(400, 212);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 24);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            // 
            // proxyWarningLabelControl
            // 
            this.proxyWarningLabelControl.Appearance.ForeColor = System.Drawing.Color.Red;
            this.proxyWarningLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.proxyWarningLabelControl.Location = new System.Drawing.Point(18, 74);
            this.proxyWarningLabelControl.Name = "proxyWarningLabelControl";
            this.proxyWarningLabelControl.Size = new System.Drawing.Size(213, 26);
            this.proxyWarningLabelControl.TabIndex = 3;
            this.proxyWarningLabelControl.Text = "After the proxy settings  has been changed the Service Manager must be restarted!";
            // 
            // ApplicationSettingsForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 254);
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationSettingsForm";
            this.ShowInTaskbar = false;
            this.Text = "Service Manager Settings";
            this.Load += new System.EventHandler(this.ApplicationSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confirmCheckEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodNumericEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableCheckEditor.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).EndInit();
            this.xtraTabTimeZone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTimeZone)).EndInit();
            this.xtraTabTimeOffset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTimeOffset)).EndInit();
            this.panelTimeOffset.ResumeLayout(false);
            this.panelTimeOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeOffsetMinsEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeOffsetHoursEdit.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fromField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailSmtpField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailToField.Properties)).EndInit();
            this.fontXtraTabPage.ResumeLayout(false);
            this.fontXtraTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fontEdit.Properties)).EndInit();
            this.proxyXtraTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.proxyRadioGroup.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        #region -- Members --

        /// <summary>
        /// Holds the offset read at construction; UpdateTimeOffset overwrites it from the editors
        /// just before save compares it with the manager's current value.
        /// </summary>
        private TimeSpan timeOffset;

        #endregion

        #region -- Service member functions --

        public ApplicationSettingsForm()
        {
            InitializeComponent();

            // Returning here skips all config loading, so the editors keep their designer
            // defaults.
            if (DesignMode) return;

            DevExpressControlHelper.IncludeBarManager(this);

            // Must run before FontName is set below, because that setter keeps a name only if it
            // is already in the font list.
            FontServiceBase.FillFontFamilies(fontEdit.Properties, fontEdit.Properties.ShowOnlyRegularStyleFonts, SynchronizationContext.Current);

			this.mailToField.Text = MailConfig.Instance.To;
			this.mailSmtpField.Text = MailConfig.Instance.Smtp;
			this.fromField.Text = MailConfig.Instance.From;

            int selectedIndex = 0;
            ClientSettingsConfig settings = ClientSettingsConfig.Instance;

            // Maps two flags to one radio index, with auto-save taking priority. For example,
            // auto=true and question=true gives 0, both false gives 1, and only question true
            // gives 2.
            if (settings.IsAutoSaveFilterPreset)
                selectedIndex = 0;
            else if (!settings.IsAutoSaveFilterPreset && !settings.IsQuestionSaveFilterPreset)
                selectedIndex = 1;
            else if (settings.IsQuestionSaveFilterPreset)
                selectedIndex = 2;

            FontName = settings.Font;
            UseSystemDefaultProxy = settings.UseSystemDefaultProxy;
            radioGroup.SelectedIndex = selectedIndex;

            enableCheckEditor.Checked = ConfigAutoUpdaterConfig.Instance.Enable;
            confirmCheckEditor.Checked = ConfigAutoUpdaterConfig.Instance.ConfirmLoad;
            periodNumericEditor.Value = (int)ConfigAutoUpdaterConfig.Instance.Period;

            timeOffset = TimeZoneManager.Instance.Offset;
            // Hours and minutes of a TimeSpan share a sign, so the hours editor carries the sign
            // and the minutes editor shows the magnitude. For example, -3:30 is shown as hours -3
            // and minutes 30.
            timeOffsetHoursEdit.Value = timeOffset.Hours;
            timeOffsetMinsEdit.Value = Math.Abs(timeOffset.Minutes);
		}

        /// <summary>
        /// Same as the default constructor, but opens on the Time Offset page.
        /// </summary>
        public ApplicationSettingsForm(bool timeZonePageSelected)
            : this()
        {
            if (timeZonePageSelected)
                xtraTabControl.SelectedTabPage = xtraTabTimeOffset;
        }

        #endregion

        #region -- Properties --

        private string FontName
        {
            get { return fontEdit.EditValue?.ToString(); }
            set
            {
                // A name that is not in the filled list, including null, clears the editor instead
                // of being shown.
                fontEdit.EditValue = fontEdit.Properties.Items.Contains(value) ? value : null;
            }
        }
        private bool UseSystemDefaultProxy
        {
            get { return proxyRadioGroup.SelectedIndex == 1; }
            // Index 0 means direct connection and index 1 means the system proxy, matching the
            // order of the radio items.
            set { proxyRadioGroup.SelectedIndex = value ? 1 : 0; }
        }
        #endregion

        #region -- Event handlers --

        private void ApplicationSettingsForm_Load(object sender, EventArgs e)
        {
            // Fixes the minimum size at the size the form has when it loads, so it cannot shrink
            // below that layout.
            this.MinimumSize = new Size(this.Width, this.Height);
        }

        private void saveButton_Click(object sender, System.EventArgs e)
        {
            // The value is truncated to int before the test, so any period that casts to 0 is
            // rejected. Nothing has been saved yet at this point, and the dialog stays open.
            if ((int)periodNumericEditor.Value == 0)
            {
                MessageHelper.ShowErrorMessage("ERROR_PERIOD_CAN_NOT_BE_ZERO");
                return;
            }
            MailConfig.Instance.To = mailToField.Text;
            MailConfig.Instance.Smtp = mailSmtpField.Text;
            MailConfig.Instance.From = fromField.Text;
            MailConfig.Instance.Save();

            ClientSettingsConfig settings = ClientSettingsConfig.Instance;
            // The inverse of the constructor's mapping. An index outside 0 to 2, such as -1 for no
            // selection, leaves both flags as they were.
            switch (radioGroup.SelectedIndex)
            {
                case 0:
                    settings.IsAutoSaveFilterPreset = true;
                    settings.IsQuestionSaveFilterPreset = false;
                    break;
                case 1:
                    settings.IsAutoSaveFilterPreset = false;
                    settings.IsQuestionSaveFilterPreset = false;
                    break;
                case 2:
                    settings.IsAutoSaveFilterPreset = false;
                    settings.IsQuestionSaveFilterPreset = true;
                    break;
            }

            settings.Font = FontName;
            settings.UseSystemDefaultProxy = UseSystemDefaultProxy;
            settings.Save();

            ConfigAutoUpdaterConfig updaterConfig = ConfigAutoUpdaterConfig.Instance;
            updaterConfig.Enable = enableCheckEditor.Checked;
            updaterConfig.ConfirmLoad = confirmCheckEditor.Checked;
            updaterConfig.Period = (long)periodNumericEditor.Value;
            updaterConfig.Save();

            AutoUpdateManager.Instance.CheckStatus();

            UpdateTimeOffset();
            // The manager's Offset is assigned only when the edited value differs from it.
            if (TimeZoneManager.Instance.Offset != timeOffset)
            {
                TimeZoneManager.Instance.Offset = timeOffset;
            }

            // Setting DialogResult closes the modal form. This line is reached only after every
            // config has been saved.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region -- Other functions --

        /// <summary>
        /// Rebuilds the offset from the editors, giving the minutes the sign of the hours. For
        /// example, hrs -5 and mins 30 become TimeSpan(-5, -30, 0), which is -5:30. Non-negative
        /// hours keep the minutes positive.
        /// </summary>
        private void UpdateTimeOffset()
        {
            int hrs = (int)timeOffsetHoursEdit.Value;
            int mins = (int)timeOffsetMinsEdit.Value;
            if (hrs < 0) mins = -mins;
            timeOffset = new TimeSpan(hrs, mins, 0);
        }

        #endregion

    }
}
