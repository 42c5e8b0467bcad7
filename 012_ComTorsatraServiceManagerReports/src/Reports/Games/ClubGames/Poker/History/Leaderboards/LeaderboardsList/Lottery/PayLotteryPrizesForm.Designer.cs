namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery
{
    partial class PayLotteryPrizesForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lotteryTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.leaderboardLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.currentDrawGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ticketNumberPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.randomTicketSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.ticketNumberButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.ticketNumberPrefixLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ticketsListUploadcheckEditPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.checkTicketsSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.ticketsListButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.ticketsListUploadcheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ticketNumberCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ticketsCheckPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.templateForDrawLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.prizesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ticketGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nickGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deleteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deleteRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.viewLotteryWinnersRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.separatorLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.totalTicketsTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.totalTicketsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.finishSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            ((System.ComponentModel.ISupportInitialize)(this.currentDrawGroupControl)).BeginInit();
            this.currentDrawGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticketNumberPanelControl)).BeginInit();
            this.ticketNumberPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticketNumberButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketsListUploadcheckEditPanelControl)).BeginInit();
            this.ticketsListUploadcheckEditPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticketsListButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketsListUploadcheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketNumberCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketsCheckPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizesGroupControl)).BeginInit();
            this.prizesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLotteryWinnersRepositoryItemHyperLinkEdit)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lotteryTextLabelControl
            // 
            this.lotteryTextLabelControl.Location = new System.Drawing.Point(3, 3);
            this.lotteryTextLabelControl.Name = "lotteryTextLabelControl";
            this.lotteryTextLabelControl.Size = new System.Drawing.Size(39, 13);
            this.lotteryTextLabelControl.TabIndex = 0;
            this.lotteryTextLabelControl.Text = "Lottery:";
            // 
            // leaderboardLabelControl
            // 
            this.leaderboardLabelControl.Location = new System.Drawing.Point(48, 3);
            this.leaderboardLabelControl.Name = "leaderboardLabelControl";
            this.leaderboardLabelControl.Size = new System.Drawing.Size(58, 13);
            this.leaderboardLabelControl.TabIndex = 1;
            this.leaderboardLabelControl.Text = "leaderboard";
            // 
            // currentDrawGroupControl
            // 
            this.currentDrawGroupControl.Controls.Add(this.ticketNumberPanelControl);
            this.currentDrawGroupControl.Controls.Add(this.ticketsListUploadcheckEditPanelControl);
            this.currentDrawGroupControl.Controls.Add(this.ticketsListUploadcheckEdit);
            this.currentDrawGroupControl.Controls.Add(this.ticketNumberCheckEdit);
            this.currentDrawGroupControl.Controls.Add(this.ticketsCheckPanelControl);
            this.currentDrawGroupControl.Controls.Add(this.templateForDrawLabelControl);
            this.currentDrawGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentDrawGroupControl.Location = new System.Drawing.Point(0, 0);
            this.currentDrawGroupControl.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.currentDrawGroupControl.Name = "currentDrawGroupControl";
            this.currentDrawGroupControl.Size = new System.Drawing.Size(319, 351);
            this.currentDrawGroupControl.TabIndex = 0;
            this.currentDrawGroupControl.Text = "Current draw";
            // 
            // ticketNumberPanelControl
            // 
            this.ticketNumberPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ticketNumberPanelControl.Controls.Add(this.randomTicketSimpleButton);
            this.ticketNumberPanelControl.Controls.Add(this.ticketNumberButtonEdit);
            this.ticketNumberPanelControl.Controls.Add(this.ticketNumberPrefixLabelControl);
            this.ticketNumberPanelControl.Location = new System.Drawing.Point(101, 45);
            this.ticketNumberPanelControl.Name = "ticketNumberPanelControl";
            this.ticketNumberPanelControl.Size = new System.Drawing.Size(214, 26);
            this.ticketNumberPanelControl.TabIndex = 2;
            this.ticketNumberPanelControl.UseDisabledStatePainter = false;
            // 
            // randomTicketSimpleButton
            // 
            this.randomTicketSimpleButton.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.random;
            this.randomTicketSimpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.randomTicketSimpleButton.Location = new System.Drawing.Point(185, 1);
            this.randomTicketSimpleButton.Name = "randomTicketSimpleButton";
            this.randomTicketSimpleButton.Size = new System.Drawing.Size(25, 23);
            this.randomTicketSimpleButton.TabIndex = 2;
            this.randomTicketSimpleButton.Click += new System.EventHandler(this.randomTicketSimpleButton_Click);
            // 
            // ticketNumberButtonEdit
            // 
            this.ticketNumberButtonEdit.EditValue = "";
            this.ticketNumberButtonEdit.Location = new System.Drawing.Point(50, 2);
            this.ticketNumberButtonEdit.Name = "ticketNumberButtonEdit";
            this.ticketNumberButtonEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ticketNumberButtonEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ticketNumberButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK)});
            this.ticketNumberButtonEdit.Properties.DisplayFormat.FormatString = "000 000 000";
            this.ticketNumberButtonEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ticketNumberButtonEdit.Properties.Mask.EditMask = "###,###,##0;";
            this.ticketNumberButtonEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ticketNumberButtonEdit.Size = new System.Drawing.Size(128, 20);
            this.ticketNumberButtonEdit.TabIndex = 1;
            this.ticketNumberButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ticketNumberButtonEdit_ButtonClick);
            this.ticketNumberButtonEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ticketNumberButtonEdit_KeyDown);
            // 
            // ticketNumberPrefixLabelControl
            // 
            this.ticketNumberPrefixLabelControl.Appearance.FontSizeDelta = 2;
            this.ticketNumberPrefixLabelControl.Location = new System.Drawing.Point(11, 4);
            this.ticketNumberPrefixLabelControl.Name = "ticketNumberPrefixLabelControl";
            this.ticketNumberPrefixLabelControl.Size = new System.Drawing.Size(33, 16);
            this.ticketNumberPrefixLabelControl.TabIndex = 0;
            this.ticketNumberPrefixLabelControl.Text = "WW -";
            // 
            // ticketsListUploadcheckEditPanelControl
            // 
            this.ticketsListUploadcheckEditPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ticketsListUploadcheckEditPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ticketsListUploadcheckEditPanelControl.Controls.Add(this.checkTicketsSimpleButton);
            this.ticketsListUploadcheckEditPanelControl.Controls.Add(this.ticketsListButtonEdit);
            this.ticketsListUploadcheckEditPanelControl.Enabled = false;
            this.ticketsListUploadcheckEditPanelControl.Location = new System.Drawing.Point(24, 91);
            this.ticketsListUploadcheckEditPanelControl.Name = "ticketsListUploadcheckEditPanelControl";
            this.ticketsListUploadcheckEditPanelControl.Size = new System.Drawing.Size(291, 27);
            this.ticketsListUploadcheckEditPanelControl.TabIndex = 4;
            this.ticketsListUploadcheckEditPanelControl.UseDisabledStatePainter = false;
            // 
            // checkTicketsSimpleButton
            // 
            this.checkTicketsSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkTicketsSimpleButton.Location = new System.Drawing.Point(212, 1);
            this.checkTicketsSimpleButton.Name = "checkTicketsSimpleButton";
            this.checkTicketsSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.checkTicketsSimpleButton.TabIndex = 1;
            this.checkTicketsSimpleButton.Text = "Check";
            this.checkTicketsSimpleButton.Click += new System.EventHandler(this.checkTicketsSimpleButton_Click);
            // 
            // ticketsListButtonEdit
            // 
            this.ticketsListButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ticketsListButtonEdit.Location = new System.Drawing.Point(4, 4);
            this.ticketsListButtonEdit.Name = "ticketsListButtonEdit";
            this.ticketsListButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ticketsListButtonEdit.Size = new System.Drawing.Size(202, 20);
            this.ticketsListButtonEdit.TabIndex = 0;
            this.ticketsListButtonEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ticketsListButtonEdit_ButtonPressed);
            // 
            // ticketsListUploadcheckEdit
            // 
            this.ticketsListUploadcheckEdit.Location = new System.Drawing.Point(7, 72);
            this.ticketsListUploadcheckEdit.Name = "ticketsListUploadcheckEdit";
            this.ticketsListUploadcheckEdit.Properties.AutoWidth = true;
            this.ticketsListUploadcheckEdit.Properties.Caption = "Tickets list upload:";
            this.ticketsListUploadcheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ticketsListUploadcheckEdit.Properties.RadioGroupIndex = 0;
            this.ticketsListUploadcheckEdit.Size = new System.Drawing.Size(110, 19);
            this.ticketsListUploadcheckEdit.TabIndex = 3;
            this.ticketsListUploadcheckEdit.TabStop = false;
            // 
            // ticketNumberCheckEdit
            // 
            this.ticketNumberCheckEdit.EditValue = true;
            this.ticketNumberCheckEdit.Location = new System.Drawing.Point(7, 47);
            this.ticketNumberCheckEdit.Name = "ticketNumberCheckEdit";
            this.ticketNumberCheckEdit.Properties.AutoWidth = true;
            this.ticketNumberCheckEdit.Properties.Caption = "Ticket number:";
            this.ticketNumberCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ticketNumberCheckEdit.Properties.RadioGroupIndex = 0;
            this.ticketNumberCheckEdit.Size = new System.Drawing.Size(93, 19);
            this.ticketNumberCheckEdit.TabIndex = 1;
            this.ticketNumberCheckEdit.CheckedChanged += new System.EventHandler(this.ticketNumberCheckEdit_CheckedChanged);
            // 
            // ticketsCheckPanelControl
            // 
            this.ticketsCheckPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ticketsCheckPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ticketsCheckPanelControl.Location = new System.Drawing.Point(9, 124);
            this.ticketsCheckPanelControl.Name = "ticketsCheckPanelControl";
            this.ticketsCheckPanelControl.Size = new System.Drawing.Size(306, 225);
            this.ticketsCheckPanelControl.TabIndex = 5;
            this.ticketsCheckPanelControl.UseDisabledStatePainter = false;
            // 
            // templateForDrawLabelControl
            // 
            this.templateForDrawLabelControl.Location = new System.Drawing.Point(9, 27);
            this.templateForDrawLabelControl.Name = "templateForDrawLabelControl";
            this.templateForDrawLabelControl.Size = new System.Drawing.Size(270, 13);
            this.templateForDrawLabelControl.TabIndex = 0;
            this.templateForDrawLabelControl.Text = "Please, enter ticket number manually, or upload csv-file:";
            // 
            // prizesGroupControl
            // 
            this.prizesGroupControl.Controls.Add(this.gridControl);
            this.prizesGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prizesGroupControl.Location = new System.Drawing.Point(324, 0);
            this.prizesGroupControl.Margin = new System.Windows.Forms.Padding(0);
            this.prizesGroupControl.Name = "prizesGroupControl";
            this.prizesGroupControl.Size = new System.Drawing.Size(481, 351);
            this.prizesGroupControl.TabIndex = 1;
            this.prizesGroupControl.Text = "Prizes";
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(2, 21);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.deleteRepositoryItemHyperLinkEdit,
            this.repositoryItemTextEdit,
            this.viewLotteryWinnersRepositoryItemHyperLinkEdit});
            this.gridControl.Size = new System.Drawing.Size(477, 328);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ticketGridColumn,
            this.nickGridColumn,
            this.prizeGridColumn,
            this.deleteGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit);
            this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView_ValidatingEditor);
            this.gridView.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gridView_InvalidValueException);
            // 
            // ticketGridColumn
            // 
            this.ticketGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.ticketGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ticketGridColumn.Caption = "Ticket";
            this.ticketGridColumn.Name = "ticketGridColumn";
            this.ticketGridColumn.OptionsColumn.AllowMove = false;
            this.ticketGridColumn.OptionsColumn.ReadOnly = true;
            this.ticketGridColumn.Visible = true;
            this.ticketGridColumn.VisibleIndex = 0;
            this.ticketGridColumn.Width = 76;
            // 
            // nickGridColumn
            // 
            this.nickGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.nickGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nickGridColumn.Caption = "Nick";
            this.nickGridColumn.Name = "nickGridColumn";
            this.nickGridColumn.OptionsColumn.AllowMove = false;
            this.nickGridColumn.OptionsColumn.ReadOnly = true;
            this.nickGridColumn.Visible = true;
            this.nickGridColumn.VisibleIndex = 1;
            this.nickGridColumn.Width = 88;
            // 
            // prizeGridColumn
            // 
            this.prizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.prizeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.prizeGridColumn.Caption = "Prize";
            this.prizeGridColumn.Name = "prizeGridColumn";
            this.prizeGridColumn.OptionsColumn.AllowMove = false;
            this.prizeGridColumn.Visible = true;
            this.prizeGridColumn.VisibleIndex = 3;
            this.prizeGridColumn.Width = 164;
            // 
            // deleteGridColumn
            // 
            this.deleteGridColumn.ColumnEdit = this.deleteRepositoryItemHyperLinkEdit;
            this.deleteGridColumn.Name = "deleteGridColumn";
            this.deleteGridColumn.OptionsColumn.AllowMove = false;
            this.deleteGridColumn.OptionsColumn.AllowSize = false;
            this.deleteGridColumn.OptionsColumn.FixedWidth = true;
            this.deleteGridColumn.OptionsColumn.ShowCaption = false;
            this.deleteGridColumn.Visible = true;
            this.deleteGridColumn.VisibleIndex = 4;
            this.deleteGridColumn.Width = 45;
            // 
            // deleteRepositoryItemHyperLinkEdit
            // 
            this.deleteRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.deleteRepositoryItemHyperLinkEdit.Name = "deleteRepositoryItemHyperLinkEdit";
            this.deleteRepositoryItemHyperLinkEdit.SingleClick = true;
            this.deleteRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.deleteRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AutoHeight = false;
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // viewLotteryWinnersRepositoryItemHyperLinkEdit
            // 
            this.viewLotteryWinnersRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.viewLotteryWinnersRepositoryItemHyperLinkEdit.Name = "viewLotteryWinnersRepositoryItemHyperLinkEdit";
            this.viewLotteryWinnersRepositoryItemHyperLinkEdit.SingleClick = true;
            this.viewLotteryWinnersRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.viewLotteryWinnersRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // closeSimpleButton
            // 
            this.closeSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeSimpleButton.Location = new System.Drawing.Point(743, 398);
            this.closeSimpleButton.Name = "closeSimpleButton";
            this.closeSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.closeSimpleButton.TabIndex = 2;
            this.closeSimpleButton.Text = "Close";
            this.closeSimpleButton.ToolTip = "Simply closes form.\nYou can reopen form later and continue to pay prizes.";
            this.closeSimpleButton.Click += new System.EventHandler(this.closeSimpleButton_Click);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.Controls.Add(this.lotteryTextLabelControl);
            this.flowLayoutPanel.Controls.Add(this.leaderboardLabelControl);
            this.flowLayoutPanel.Controls.Add(this.separatorLabelControl);
            this.flowLayoutPanel.Controls.Add(this.totalTicketsTextLabelControl);
            this.flowLayoutPanel.Controls.Add(this.totalTicketsLabelControl);
            this.flowLayoutPanel.Location = new System.Drawing.Point(13, 8);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(805, 20);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // separatorLabelControl
            // 
            this.separatorLabelControl.Location = new System.Drawing.Point(112, 3);
            this.separatorLabelControl.Name = "separatorLabelControl";
            this.separatorLabelControl.Size = new System.Drawing.Size(4, 13);
            this.separatorLabelControl.TabIndex = 2;
            this.separatorLabelControl.Text = "|";
            // 
            // totalTicketsTextLabelControl
            // 
            this.totalTicketsTextLabelControl.Location = new System.Drawing.Point(122, 3);
            this.totalTicketsTextLabelControl.Name = "totalTicketsTextLabelControl";
            this.totalTicketsTextLabelControl.Size = new System.Drawing.Size(62, 13);
            this.totalTicketsTextLabelControl.TabIndex = 3;
            this.totalTicketsTextLabelControl.Text = "Total tickets:";
            // 
            // totalTicketsLabelControl
            // 
            this.totalTicketsLabelControl.Location = new System.Drawing.Point(190, 3);
            this.totalTicketsLabelControl.Name = "totalTicketsLabelControl";
            this.totalTicketsLabelControl.Size = new System.Drawing.Size(55, 13);
            this.totalTicketsLabelControl.TabIndex = 4;
            this.totalTicketsLabelControl.Text = "totalTickets";
            // 
            // finishSimpleButton
            // 
            this.finishSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.finishSimpleButton.Location = new System.Drawing.Point(611, 398);
            this.finishSimpleButton.Name = "finishSimpleButton";
            this.finishSimpleButton.Size = new System.Drawing.Size(126, 23);
            this.finishSimpleButton.TabIndex = 1;
            this.finishSimpleButton.Text = "Close && Finish drawing";
            this.finishSimpleButton.ToolTip = "Marks lottery as \'Paid\'.\nPaid lottery does not allowed to add new prizes.\nAll tickets will be removed (except prize payments).";
            this.finishSimpleButton.Click += new System.EventHandler(this.finishSimpleButton_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.24845F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.75155F));
            this.tableLayoutPanel.Controls.Add(this.currentDrawGroupControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.prizesGroupControl, 1, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(13, 34);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(805, 351);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            // 
            // PayLotteryPrizesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 433);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.finishSimpleButton);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.closeSimpleButton);
            this.MaximizeBox = false;
            this.Name = "PayLotteryPrizesForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Pay prizes";
            this.Load += new System.EventHandler(this.PayLotteryPrizesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.currentDrawGroupControl)).EndInit();
            this.currentDrawGroupControl.ResumeLayout(false);
            this.currentDrawGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticketNumberPanelControl)).EndInit();
            this.ticketNumberPanelControl.ResumeLayout(false);
            this.ticketNumberPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticketNumberButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketsListUploadcheckEditPanelControl)).EndInit();
            this.ticketsListUploadcheckEditPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ticketsListButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketsListUploadcheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketNumberCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketsCheckPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizesGroupControl)).EndInit();
            this.prizesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLotteryWinnersRepositoryItemHyperLinkEdit)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lotteryTextLabelControl;
        private DevExpress.XtraEditors.LabelControl leaderboardLabelControl;
        private DevExpress.XtraEditors.GroupControl currentDrawGroupControl;
        private DevExpress.XtraEditors.GroupControl prizesGroupControl;
        private DevExpress.XtraEditors.SimpleButton closeSimpleButton;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.LabelControl templateForDrawLabelControl;
        private DevExpress.XtraGrid.Columns.GridColumn ticketGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nickGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn prizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn deleteGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit deleteRepositoryItemHyperLinkEdit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl separatorLabelControl;
        private DevExpress.XtraEditors.LabelControl totalTicketsTextLabelControl;
        private DevExpress.XtraEditors.LabelControl totalTicketsLabelControl;
        private DevExpress.XtraEditors.LabelControl ticketNumberPrefixLabelControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private DevExpress.XtraEditors.PanelControl ticketsCheckPanelControl;
        private DevExpress.XtraEditors.SimpleButton finishSimpleButton;
        private DevExpress.XtraEditors.CheckEdit ticketsListUploadcheckEdit;
        private DevExpress.XtraEditors.CheckEdit ticketNumberCheckEdit;
        private DevExpress.XtraEditors.PanelControl ticketsListUploadcheckEditPanelControl;
        private DevExpress.XtraEditors.SimpleButton checkTicketsSimpleButton;
        private DevExpress.XtraEditors.ButtonEdit ticketsListButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit viewLotteryWinnersRepositoryItemHyperLinkEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.PanelControl ticketNumberPanelControl;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.ButtonEdit ticketNumberButtonEdit;
        private DevExpress.XtraEditors.SimpleButton randomTicketSimpleButton;
    }
}
