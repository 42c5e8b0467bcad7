#pragma warning disable CS0108 // hides inherited member

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;

partial class DateTimeRangeControl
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.toDateTimeControl = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.DateTimeControl();
        this.fromDateTimeControl = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.DateTimeControl();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.applyButton = new DevExpress.XtraEditors.SimpleButton();
        this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.todaySimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.yesterdaySimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.sinceYesterdaySimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.thisWeekSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.prevWeekSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.last7DaysSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.thisMonthSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.prevMonthSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.last30DaysSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.thisYearSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.prevYearSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
        this.buttonsFlowLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
        this.SuspendLayout();
        //
        // cancelButton
        //
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.Location = new System.Drawing.Point(475, 236);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = "Cancel";
        //
        // applyButton
        //
        this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.applyButton.Location = new System.Drawing.Point(394, 236);
        this.applyButton.Name = "applyButton";
        this.applyButton.Size = new System.Drawing.Size(75, 23);
        this.applyButton.TabIndex = 0;
        this.applyButton.Text = "Apply";
        //
        // buttonsFlowLayoutPanel
        //
        this.buttonsFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left))));
        this.buttonsFlowLayoutPanel.Controls.Add(this.todaySimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.yesterdaySimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.sinceYesterdaySimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.thisWeekSimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.prevWeekSimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.last7DaysSimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.thisMonthSimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.prevMonthSimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.last30DaysSimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.thisYearSimpleButton);
        this.buttonsFlowLayoutPanel.Controls.Add(this.prevYearSimpleButton);
        this.buttonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
        this.buttonsFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
        this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(103, 338);
        this.buttonsFlowLayoutPanel.TabIndex = 0;
        this.buttonsFlowLayoutPanel.WrapContents = false;
        //
        // todaySimpleButton
        //
        this.todaySimpleButton.Location = new System.Drawing.Point(5, 5);
        this.todaySimpleButton.Margin = new System.Windows.Forms.Padding(2);
        this.todaySimpleButton.Name = "todaySimpleButton";
        this.todaySimpleButton.Size = new System.Drawing.Size(93, 23);
        this.todaySimpleButton.TabIndex = 0;
        this.todaySimpleButton.Text = "Today";
        //
        // yesterdaySimpleButton
        //
        this.yesterdaySimpleButton.Location = new System.Drawing.Point(5, 32);
        this.yesterdaySimpleButton.Margin = new System.Windows.Forms.Padding(2);
        this.yesterdaySimpleButton.Name = "yesterdaySimpleButton";
        this.yesterdaySimpleButton.Size = new System.Drawing.Size(93, 23);
        this.yesterdaySimpleButton.TabIndex = 1;
        this.yesterdaySimpleButton.Text = "Yesterday";
        //
        // sinceYesterdaySimpleButton
        //
        this.sinceYesterdaySimpleButton.Location = new System.Drawing.Point(5, 59);
        this.sinceYesterdaySimpleButton.Margin = new System.Windows.Forms.Padding(2);
        this.sinceYesterdaySimpleButton.Name = "sinceYesterdaySimpleButton";
        this.sinceYesterdaySimpleButton.Size = new System.Drawing.Size(93, 23);
        this.sinceYesterdaySimpleButton.TabIndex = 2;
        this.sinceYesterdaySimpleButton.Text = "Since yesterday";
        //
        // thisWeekSimpleButton
        //
        this.thisWeekSimpleButton.Location = new System.Drawing.Point(5, 94);
        this.thisWeekSimpleButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
        this.thisWeekSimpleButton.Name = "thisWeekSimpleButton";
        this.thisWeekSimpleButton.Size = new System.Drawing.Size(93, 23);
        this.thisWeekSimpleButton.TabIndex = 3;
        this.thisWeekSimpleButton.Text = "This week";
        //
        // prevWeekSimpleButton
        //
        this.prevWeekSimpleButton.Location = new System.Drawing.Point(5, 121);
        this.prevWeekSimpleButton.Margin = new System.Windows.Forms.Padding(2);
        this.prevWeekSimpleButton.Name = "prevWeekSimpleButton";
        this.prevWeekSimpleButton.Size = new System.Drawing.Size(93, 23);
        this.prevWeekSimpleButton.TabIndex = 4;
        this.prevWeekSimpleButton.Text = "Prev week";
        //
        // last7DaysSimpleButton
        //
        this.last7DaysSimpleButton.Location = new System.Drawing.Point(5, 148);
        this.last7DaysSimpleButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 10);
        this.last7DaysSimpleButton.Name = "last7DaysSimpleButton";
        this.last7DaysSimpleButton.Size = new System.Drawing.Size(93, 23);
        this.last7DaysSimpleButton.TabIndex = 5;
        this.last7DaysSimpleButton.Text = "Last 7 days";
        //
        // thisMonthSimpleButton
        //
        this.thisMonthSimpleButton.Location = new System.Drawing.Point(5, 183);
        this.thisMonthSimpleButton.Margin = new System.Windows.Forms.Padding(2);
        this.thisMonthSimpleButton.Name = "thisMonthSimpleButton";
        this.thisMonthSimpleButton.Size = new System.Drawing.Size(93, 23);
        this.thisMonthSimpleButton.TabIndex = 6;
        this.thisMonthSimpleButton.Text = "This month";
        //
        // prevMonthSimpleButton
        //
        this.prevMonthSimpleButton.Location = new System.Drawing.Point(5, 210);
        this.prevMonthSimpleButton.Margin = new System.Windows.Forms.Padding(2);
        this.prevMonthSimpleButton.Name = "prevMonthSimpleButton";
        this.prevMonthSimpleButton.Size = new System.Drawing.Size(93, 23);
        this.prevMonthSimpleButton.TabIndex = 7;
        this.prevMonthSimpleButton.Text = "Prev month";
        //
        // last30DaysSimpleButton
        //
        this.last30DaysSimpleButton.Location = new System.Drawing.Point(5, 237);
        this.last30DaysSimpleButton.Margin = new System.Windows.Forms.Padding(2);
        this.last30DaysSimpleButton.Name = "last30DaysSimpleButton";
        this.last30DaysSimpleButton.Size = new System.Drawing.Size(93, 23);
        this.last30DaysSimpleButton.TabIndex = 8;
        this.last30DaysSimpleButton.Text = "Last 30 days";
        //
        // thisYearSimpleButton
        //
        this.thisYearSimpleButton.Location = new System.Drawing.Point(5, 272);
        this.thisYearSimpleButton.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
        this.thisYearSimpleButton.Name = "thisYearSimpleButton";
        this.thisYearSimpleButton.Size = new System.Drawing.Size(93, 23);
        this.thisYearSimpleButton.TabIndex = 9;
        this.thisYearSimpleButton.Text = "This year";
        //
        // prevYearSimpleButton
        //
        this.prevYearSimpleButton.Location = new System.Drawing.Point(5, 299);
        this.prevYearSimpleButton.Margin = new System.Windows.Forms.Padding(2);
        this.prevYearSimpleButton.Name = "prevYearSimpleButton";
        this.prevYearSimpleButton.Size = new System.Drawing.Size(93, 23);
        this.prevYearSimpleButton.TabIndex = 10;
        this.prevYearSimpleButton.Text = "Prev year";
        //
        // mvvmContext
        //
        this.mvvmContext.ContainerControl = this;
        //
        // toDateTimeControl
        //
        this.toDateTimeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left))));
        this.toDateTimeControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.toDateTimeControl.Appearance.Options.UseBackColor = true;
        this.toDateTimeControl.Location = new System.Drawing.Point(331, 0);
        this.toDateTimeControl.Name = "toDateTimeControl";
        this.toDateTimeControl.Size = new System.Drawing.Size(227, 227);
        this.toDateTimeControl.TabIndex = 4;
        //
        // fromDateTimeControl
        //
        this.fromDateTimeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left))));
        this.fromDateTimeControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        this.fromDateTimeControl.Appearance.Options.UseBackColor = true;
        this.fromDateTimeControl.Location = new System.Drawing.Point(104, 0);
        this.fromDateTimeControl.Name = "fromDateTimeControl";
        this.fromDateTimeControl.Size = new System.Drawing.Size(227, 227);
        this.fromDateTimeControl.TabIndex = 3;
        //
        // DateTimeRangeControl
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.buttonsFlowLayoutPanel);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.applyButton);
        this.Controls.Add(this.toDateTimeControl);
        this.Controls.Add(this.fromDateTimeControl);
        this.Name = "DateTimeRangeControl";
        this.Size = new System.Drawing.Size(558, 266);
        this.buttonsFlowLayoutPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion

    private DateTimeControl fromDateTimeControl;
    private DateTimeControl toDateTimeControl;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.SimpleButton applyButton;
    private System.Windows.Forms.FlowLayoutPanel buttonsFlowLayoutPanel;
    private DevExpress.XtraEditors.SimpleButton todaySimpleButton;
    private DevExpress.XtraEditors.SimpleButton yesterdaySimpleButton;
    private DevExpress.XtraEditors.SimpleButton thisWeekSimpleButton;
    private DevExpress.XtraEditors.SimpleButton prevWeekSimpleButton;
    private DevExpress.XtraEditors.SimpleButton thisMonthSimpleButton;
    private DevExpress.XtraEditors.SimpleButton prevMonthSimpleButton;
    private DevExpress.XtraEditors.SimpleButton thisYearSimpleButton;
    private DevExpress.Utils.MVVM.MVVMContext mvvmContext;
    private DevExpress.XtraEditors.SimpleButton prevYearSimpleButton;
    private DevExpress.XtraEditors.SimpleButton last7DaysSimpleButton;
    private DevExpress.XtraEditors.SimpleButton last30DaysSimpleButton;
    private DevExpress.XtraEditors.SimpleButton sinceYesterdaySimpleButton;
}
