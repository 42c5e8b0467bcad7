namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

partial class ViewRequestReportDetailsForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton closeSimpleButton;
    private DevExpress.XtraEditors.GroupControl dataGroupControl;
    private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraEditors.LabelControl reportIdLabelControl;
    private DevExpress.XtraEditors.LabelControl currentStatusLabelControl;
    private DevExpress.XtraEditors.LabelControl requestedLabelControl;
    private DevExpress.XtraEditors.LabelControl reportTypeLabelControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem reportTypeLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem requestedLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem currentStatusLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem reportIdLayoutControlItem;
    private DevExpress.XtraEditors.LabelControl initiatorLabelControl;
    private DevExpress.XtraLayout.LayoutControlItem initiatorLayoutControlItem;
    private DevExpress.XtraEditors.LabelControl completedLabelControl;
    private DevExpress.XtraLayout.LayoutControlItem completedLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlGroup generalLayoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlGroup filtersLayoutControlGroup;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private DevExpress.XtraEditors.LabelControl noFiltersLabelControl;
    private DevExpress.XtraLayout.LayoutControlItem noFiltersLayoutControlItem;
    private DevExpress.XtraLayout.EmptySpaceItem groupsSeparatorEmptySpaceItem;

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

    private void InitializeComponent()
    {
        closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        dataGroupControl = new DevExpress.XtraEditors.GroupControl();
        checkedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
        layoutControl = new DevExpress.XtraLayout.LayoutControl();
        noFiltersLabelControl = new DevExpress.XtraEditors.LabelControl();
        completedLabelControl = new DevExpress.XtraEditors.LabelControl();
        initiatorLabelControl = new DevExpress.XtraEditors.LabelControl();
        reportIdLabelControl = new DevExpress.XtraEditors.LabelControl();
        currentStatusLabelControl = new DevExpress.XtraEditors.LabelControl();
        requestedLabelControl = new DevExpress.XtraEditors.LabelControl();
        reportTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
        generalLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
        reportTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        requestedLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        initiatorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        currentStatusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        completedLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        reportIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
        emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
        filtersLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
        noFiltersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        groupsSeparatorEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
        tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        ((System.ComponentModel.ISupportInitialize)dataGroupControl).BeginInit();
        dataGroupControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)checkedListBoxControl).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
        layoutControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)generalLayoutControlGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)reportTypeLayoutControlItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)requestedLayoutControlItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)initiatorLayoutControlItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)currentStatusLayoutControlItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)completedLayoutControlItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)reportIdLayoutControlItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)filtersLayoutControlGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)noFiltersLayoutControlItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupsSeparatorEmptySpaceItem).BeginInit();
        tableLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // closeSimpleButton
        // 
        closeSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        closeSimpleButton.Location = new System.Drawing.Point(608, 263);
        closeSimpleButton.Name = "closeSimpleButton";
        closeSimpleButton.Size = new System.Drawing.Size(75, 23);
        closeSimpleButton.TabIndex = 3;
        closeSimpleButton.Text = "Close";
        closeSimpleButton.Click += closeSimpleButton_Click;
        // 
        // dataGroupControl
        // 
        dataGroupControl.Controls.Add(checkedListBoxControl);
        dataGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
        dataGroupControl.Location = new System.Drawing.Point(469, 0);
        dataGroupControl.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
        dataGroupControl.Name = "dataGroupControl";
        dataGroupControl.Size = new System.Drawing.Size(202, 239);
        dataGroupControl.TabIndex = 1;
        dataGroupControl.Text = "Data";
        // 
        // checkedListBoxControl
        // 
        checkedListBoxControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        checkedListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
        checkedListBoxControl.Location = new System.Drawing.Point(2, 20);
        checkedListBoxControl.Name = "checkedListBoxControl";
        checkedListBoxControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
        checkedListBoxControl.Size = new System.Drawing.Size(198, 217);
        checkedListBoxControl.TabIndex = 0;
        checkedListBoxControl.ItemChecking += checkedListBoxControl_ItemChecking;
        checkedListBoxControl.DrawItem += checkedListBoxControl_DrawItem;
        // 
        // layoutControl
        // 
        layoutControl.Controls.Add(noFiltersLabelControl);
        layoutControl.Controls.Add(completedLabelControl);
        layoutControl.Controls.Add(initiatorLabelControl);
        layoutControl.Controls.Add(reportIdLabelControl);
        layoutControl.Controls.Add(currentStatusLabelControl);
        layoutControl.Controls.Add(requestedLabelControl);
        layoutControl.Controls.Add(reportTypeLabelControl);
        layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
        layoutControl.Location = new System.Drawing.Point(0, 0);
        layoutControl.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
        layoutControl.Name = "layoutControl";
        layoutControl.Root = layoutControlGroup;
        layoutControl.Size = new System.Drawing.Size(465, 239);
        layoutControl.TabIndex = 0;
        layoutControl.Text = "layoutControl1";
        // 
        // noFiltersLabelControl
        // 
        noFiltersLabelControl.Location = new System.Drawing.Point(14, 210);
        noFiltersLabelControl.Name = "noFiltersLabelControl";
        noFiltersLabelControl.Size = new System.Drawing.Size(88, 13);
        noFiltersLabelControl.StyleController = layoutControl;
        noFiltersLabelControl.TabIndex = 12;
        noFiltersLabelControl.Text = "No filters specified";
        // 
        // completedLabelControl
        // 
        completedLabelControl.Location = new System.Drawing.Point(87, 120);
        completedLabelControl.Name = "completedLabelControl";
        completedLabelControl.Size = new System.Drawing.Size(109, 13);
        completedLabelControl.StyleController = layoutControl;
        completedLabelControl.TabIndex = 11;
        completedLabelControl.Text = "completedLabelControl";
        // 
        // initiatorLabelControl
        // 
        initiatorLabelControl.Location = new System.Drawing.Point(87, 76);
        initiatorLabelControl.Name = "initiatorLabelControl";
        initiatorLabelControl.Size = new System.Drawing.Size(96, 13);
        initiatorLabelControl.StyleController = layoutControl;
        initiatorLabelControl.TabIndex = 10;
        initiatorLabelControl.Text = "initiatorLabelControl";
        // 
        // reportIdLabelControl
        // 
        reportIdLabelControl.Location = new System.Drawing.Point(87, 147);
        reportIdLabelControl.Name = "reportIdLabelControl";
        reportIdLabelControl.Size = new System.Drawing.Size(100, 13);
        reportIdLabelControl.StyleController = layoutControl;
        reportIdLabelControl.TabIndex = 3;
        reportIdLabelControl.Text = "reportIdLabelControl";
        // 
        // currentStatusLabelControl
        // 
        currentStatusLabelControl.Location = new System.Drawing.Point(87, 103);
        currentStatusLabelControl.Name = "currentStatusLabelControl";
        currentStatusLabelControl.Size = new System.Drawing.Size(121, 13);
        currentStatusLabelControl.StyleController = layoutControl;
        currentStatusLabelControl.TabIndex = 2;
        currentStatusLabelControl.Text = "urrentStatusLabelControl";
        // 
        // requestedLabelControl
        // 
        requestedLabelControl.Location = new System.Drawing.Point(87, 59);
        requestedLabelControl.Name = "requestedLabelControl";
        requestedLabelControl.Size = new System.Drawing.Size(109, 13);
        requestedLabelControl.StyleController = layoutControl;
        requestedLabelControl.TabIndex = 1;
        requestedLabelControl.Text = "requestedLabelControl";
        // 
        // reportTypeLabelControl
        // 
        reportTypeLabelControl.Location = new System.Drawing.Point(87, 32);
        reportTypeLabelControl.Name = "reportTypeLabelControl";
        reportTypeLabelControl.Size = new System.Drawing.Size(54, 13);
        reportTypeLabelControl.StyleController = layoutControl;
        reportTypeLabelControl.TabIndex = 0;
        reportTypeLabelControl.Text = "reportType";
        // 
        // layoutControlGroup
        // 
        layoutControlGroup.CustomizationFormText = "layoutControlGroup";
        layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup.GroupBordersVisible = false;
        layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { generalLayoutControlGroup, filtersLayoutControlGroup, groupsSeparatorEmptySpaceItem });
        layoutControlGroup.Name = "layoutControlGroup";
        layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup.Size = new System.Drawing.Size(465, 239);
        layoutControlGroup.TextVisible = false;
        // 
        // generalLayoutControlGroup
        // 
        generalLayoutControlGroup.CustomizationFormText = "General";
        generalLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { reportTypeLayoutControlItem, requestedLayoutControlItem, initiatorLayoutControlItem, currentStatusLayoutControlItem, completedLayoutControlItem, reportIdLayoutControlItem, emptySpaceItem1, emptySpaceItem2, emptySpaceItem3 });
        generalLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
        generalLayoutControlGroup.Name = "generalLayoutControlGroup";
        generalLayoutControlGroup.Size = new System.Drawing.Size(465, 174);
        generalLayoutControlGroup.Text = "General";
        // 
        // reportTypeLayoutControlItem
        // 
        reportTypeLayoutControlItem.Control = reportTypeLabelControl;
        reportTypeLayoutControlItem.CustomizationFormText = "Report type";
        reportTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
        reportTypeLayoutControlItem.Name = "reportTypeLayoutControlItem";
        reportTypeLayoutControlItem.Size = new System.Drawing.Size(441, 17);
        reportTypeLayoutControlItem.Text = "Report type";
        reportTypeLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
        // 
        // requestedLayoutControlItem
        // 
        requestedLayoutControlItem.Control = requestedLabelControl;
        requestedLayoutControlItem.CustomizationFormText = "Requested ";
        requestedLayoutControlItem.Location = new System.Drawing.Point(0, 27);
        requestedLayoutControlItem.Name = "requestedLayoutControlItem";
        requestedLayoutControlItem.Size = new System.Drawing.Size(441, 17);
        requestedLayoutControlItem.Text = "Requested ";
        requestedLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
        // 
        // initiatorLayoutControlItem
        // 
        initiatorLayoutControlItem.Control = initiatorLabelControl;
        initiatorLayoutControlItem.CustomizationFormText = " ";
        initiatorLayoutControlItem.Location = new System.Drawing.Point(0, 44);
        initiatorLayoutControlItem.Name = "initiatorLayoutControlItem";
        initiatorLayoutControlItem.Size = new System.Drawing.Size(441, 17);
        initiatorLayoutControlItem.Text = " ";
        initiatorLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
        // 
        // currentStatusLayoutControlItem
        // 
        currentStatusLayoutControlItem.Control = currentStatusLabelControl;
        currentStatusLayoutControlItem.CustomizationFormText = "Current status";
        currentStatusLayoutControlItem.Location = new System.Drawing.Point(0, 71);
        currentStatusLayoutControlItem.Name = "currentStatusLayoutControlItem";
        currentStatusLayoutControlItem.Size = new System.Drawing.Size(441, 17);
        currentStatusLayoutControlItem.Text = "Current status";
        currentStatusLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
        // 
        // completedLayoutControlItem
        // 
        completedLayoutControlItem.Control = completedLabelControl;
        completedLayoutControlItem.CustomizationFormText = " ";
        completedLayoutControlItem.Location = new System.Drawing.Point(0, 88);
        completedLayoutControlItem.Name = "completedLayoutControlItem";
        completedLayoutControlItem.Size = new System.Drawing.Size(441, 17);
        completedLayoutControlItem.Text = " ";
        completedLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
        // 
        // reportIdLayoutControlItem
        // 
        reportIdLayoutControlItem.Control = reportIdLabelControl;
        reportIdLayoutControlItem.CustomizationFormText = "Report ID";
        reportIdLayoutControlItem.Location = new System.Drawing.Point(0, 115);
        reportIdLayoutControlItem.Name = "reportIdLayoutControlItem";
        reportIdLayoutControlItem.Size = new System.Drawing.Size(441, 17);
        reportIdLayoutControlItem.Text = "Report ID";
        reportIdLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
        emptySpaceItem1.Location = new System.Drawing.Point(0, 17);
        emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
        emptySpaceItem1.MinSize = new System.Drawing.Size(104, 10);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new System.Drawing.Size(441, 10);
        emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
        emptySpaceItem2.Location = new System.Drawing.Point(0, 61);
        emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
        emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new System.Drawing.Size(441, 10);
        emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
        // 
        // emptySpaceItem3
        // 
        emptySpaceItem3.AllowHotTrack = false;
        emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
        emptySpaceItem3.Location = new System.Drawing.Point(0, 105);
        emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
        emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
        emptySpaceItem3.Name = "emptySpaceItem3";
        emptySpaceItem3.Size = new System.Drawing.Size(441, 10);
        emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
        // 
        // filtersLayoutControlGroup
        // 
        filtersLayoutControlGroup.CustomizationFormText = "Filters";
        filtersLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { noFiltersLayoutControlItem });
        filtersLayoutControlGroup.Location = new System.Drawing.Point(0, 178);
        filtersLayoutControlGroup.Name = "filtersLayoutControlGroup";
        filtersLayoutControlGroup.Size = new System.Drawing.Size(465, 61);
        filtersLayoutControlGroup.Text = "Filters";
        // 
        // noFiltersLayoutControlItem
        // 
        noFiltersLayoutControlItem.Control = noFiltersLabelControl;
        noFiltersLayoutControlItem.CustomizationFormText = "layoutControlItem1";
        noFiltersLayoutControlItem.Location = new System.Drawing.Point(0, 0);
        noFiltersLayoutControlItem.Name = "noFiltersLayoutControlItem";
        noFiltersLayoutControlItem.Size = new System.Drawing.Size(441, 19);
        noFiltersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
        noFiltersLayoutControlItem.TextVisible = false;
        // 
        // groupsSeparatorEmptySpaceItem
        // 
        groupsSeparatorEmptySpaceItem.AllowHotTrack = false;
        groupsSeparatorEmptySpaceItem.CustomizationFormText = "groupsSeparatorEmptySpaceItem";
        groupsSeparatorEmptySpaceItem.Location = new System.Drawing.Point(0, 174);
        groupsSeparatorEmptySpaceItem.MaxSize = new System.Drawing.Size(0, 4);
        groupsSeparatorEmptySpaceItem.MinSize = new System.Drawing.Size(10, 4);
        groupsSeparatorEmptySpaceItem.Name = "groupsSeparatorEmptySpaceItem";
        groupsSeparatorEmptySpaceItem.Size = new System.Drawing.Size(465, 4);
        groupsSeparatorEmptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        groupsSeparatorEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
        // 
        // tableLayoutPanel
        // 
        tableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanel.ColumnCount = 2;
        tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel.Controls.Add(layoutControl, 0, 0);
        tableLayoutPanel.Controls.Add(dataGroupControl, 1, 0);
        tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
        tableLayoutPanel.Name = "tableLayoutPanel";
        tableLayoutPanel.RowCount = 1;
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel.Size = new System.Drawing.Size(671, 239);
        tableLayoutPanel.TabIndex = 4;
        // 
        // ViewRequestReportDetailsForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(695, 298);
        Controls.Add(tableLayoutPanel);
        Controls.Add(closeSimpleButton);
        MaximizeBox = false;
        Name = "ViewRequestReportDetailsForm";
        ShowIcon = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        Text = "View details";
        Load += ViewRequestReportDetailsForm_Load;
        ((System.ComponentModel.ISupportInitialize)dataGroupControl).EndInit();
        dataGroupControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)checkedListBoxControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
        layoutControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)generalLayoutControlGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)reportTypeLayoutControlItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)requestedLayoutControlItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)initiatorLayoutControlItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)currentStatusLayoutControlItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)completedLayoutControlItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)reportIdLayoutControlItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)filtersLayoutControlGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)noFiltersLayoutControlItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupsSeparatorEmptySpaceItem).EndInit();
        tableLayoutPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
