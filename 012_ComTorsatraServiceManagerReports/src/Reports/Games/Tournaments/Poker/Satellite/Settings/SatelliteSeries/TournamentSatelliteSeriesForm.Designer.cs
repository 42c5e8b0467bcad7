using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
	partial class TournamentSatelliteSeriesForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.seriesGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.addTournamentButton = new DevExpress.XtraEditors.SimpleButton();
			this.addLiveTournamentButton = new DevExpress.XtraEditors.SimpleButton();
			this.addSitNGoButton = new DevExpress.XtraEditors.SimpleButton();
			this.walletLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.treeList = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemRichTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.seriesNameEdit = new DevExpress.XtraEditors.TextEdit();
			this.seriesNameLabel = new DevExpress.XtraEditors.LabelControl();
			this.walletComboBoxEdit = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedComboBoxControl();
			this.deleteTournamentButton = new DevExpress.XtraEditors.SimpleButton();
			this.enableSeriesEdit = new DevExpress.XtraEditors.CheckEdit();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			this.tournamentInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.infoButtonsflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.editButton = new DevExpress.XtraEditors.SimpleButton();
			this.nameLabel = new DevExpress.XtraEditors.LabelControl();
			this.infoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.ticketDownPanel = new DevExpress.XtraEditors.PanelControl();
			this.ticketDownComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.downTextLabel = new DevExpress.XtraEditors.LabelControl();
			this.ticketOneselfPanel = new DevExpress.XtraEditors.PanelControl();
			this.oneselfLabel = new DevExpress.XtraEditors.LabelControl();
			this.oneselfTextLabel = new DevExpress.XtraEditors.LabelControl();
			this.ticketUpPanel = new DevExpress.XtraEditors.PanelControl();
			this.ticketUpComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.upTextLabel = new DevExpress.XtraEditors.LabelControl();
			this.warningMemo = new DevExpress.XtraEditors.LabelControl();
			this.additionalInfoLabel = new DevExpress.XtraEditors.LabelControl();
			this.costFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.costTextLabel = new DevExpress.XtraEditors.LabelControl();
			this.totalCostLabel = new DevExpress.XtraEditors.LabelControl();
			this.buyInDetailsLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.scheduleFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.scheduleTitleLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.scheduleLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.payoutTablePanel = new DevExpress.XtraEditors.PanelControl();
			this.payoutTableControl = new Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTableViewControl();
			this.payoutTableTextLabel = new DevExpress.XtraEditors.LabelControl();
			this.emptyTournamentInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.emptyInfoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.createTournamentButton = new DevExpress.XtraEditors.SimpleButton();
			this.createLiveTournamentButton = new DevExpress.XtraEditors.SimpleButton();
			this.createSitNGoButton = new DevExpress.XtraEditors.SimpleButton();
			this.emptyInfoLabelControl = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.seriesGroupControl)).BeginInit();
			this.seriesGroupControl.SuspendLayout();
			this.buttonsFlowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seriesNameEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.enableSeriesEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentInfoGroupControl)).BeginInit();
			this.tournamentInfoGroupControl.SuspendLayout();
			this.infoButtonsflowLayoutPanel.SuspendLayout();
			this.infoTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ticketDownPanel)).BeginInit();
			this.ticketDownPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ticketDownComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ticketOneselfPanel)).BeginInit();
			this.ticketOneselfPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ticketUpPanel)).BeginInit();
			this.ticketUpPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ticketUpComboBoxEdit.Properties)).BeginInit();
			this.costFlowLayoutPanel.SuspendLayout();
			this.scheduleFlowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.payoutTablePanel)).BeginInit();
			this.payoutTablePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.emptyTournamentInfoGroupControl)).BeginInit();
			this.emptyTournamentInfoGroupControl.SuspendLayout();
			this.emptyInfoTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// seriesGroupControl
			// 
			this.seriesGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.seriesGroupControl.Controls.Add(this.buttonsFlowLayoutPanel);
			this.seriesGroupControl.Controls.Add(this.walletLabelControl);
			this.seriesGroupControl.Controls.Add(this.treeList);
			this.seriesGroupControl.Controls.Add(this.seriesNameEdit);
			this.seriesGroupControl.Controls.Add(this.seriesNameLabel);
			this.seriesGroupControl.Controls.Add(this.walletComboBoxEdit);
			this.seriesGroupControl.Location = new System.Drawing.Point(12, 12);
			this.seriesGroupControl.Name = "seriesGroupControl";
			this.seriesGroupControl.Size = new System.Drawing.Size(366, 333);
			this.seriesGroupControl.TabIndex = 0;
			this.seriesGroupControl.Text = "Satellite series";
			this.seriesGroupControl.UseDisabledStatePainter = false;
			// 
			// buttonsFlowLayoutPanel
			// 
			this.buttonsFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonsFlowLayoutPanel.AutoSize = true;
			this.buttonsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonsFlowLayoutPanel.Controls.Add(this.addTournamentButton);
			this.buttonsFlowLayoutPanel.Controls.Add(this.addLiveTournamentButton);
			this.buttonsFlowLayoutPanel.Controls.Add(this.addSitNGoButton);
			this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(72, 78);
			this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
			this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(289, 29);
			this.buttonsFlowLayoutPanel.TabIndex = 7;
			// 
			// addTournamentButton
			// 
			this.addTournamentButton.Location = new System.Drawing.Point(3, 3);
			this.addTournamentButton.Name = "addTournamentButton";
			this.addTournamentButton.Size = new System.Drawing.Size(88, 23);
			this.addTournamentButton.TabIndex = 3;
			this.addTournamentButton.Text = "Add tournament";
			this.addTournamentButton.Click += new System.EventHandler(this.createTournamentButton_Click);
			// 
			// addLiveTournamentButton
			// 
			this.addLiveTournamentButton.Location = new System.Drawing.Point(97, 3);
			this.addLiveTournamentButton.Name = "addLiveTournamentButton";
			this.addLiveTournamentButton.Size = new System.Drawing.Size(108, 23);
			this.addLiveTournamentButton.TabIndex = 4;
			this.addLiveTournamentButton.Text = "Add live tournament";
			this.addLiveTournamentButton.Click += new System.EventHandler(this.createLiveTournamentButton_Click);
			// 
			// addSitNGoButton
			// 
			this.addSitNGoButton.Location = new System.Drawing.Point(211, 3);
			this.addSitNGoButton.Name = "addSitNGoButton";
			this.addSitNGoButton.Size = new System.Drawing.Size(75, 23);
			this.addSitNGoButton.TabIndex = 5;
			this.addSitNGoButton.Text = "Add sit\'n\'go";
			this.addSitNGoButton.Click += new System.EventHandler(this.createSitNGoButton_Click);
			// 
			// walletLabelControl
			// 
			this.walletLabelControl.Location = new System.Drawing.Point(5, 55);
			this.walletLabelControl.Name = "walletLabelControl";
			this.walletLabelControl.Size = new System.Drawing.Size(48, 13);
			this.walletLabelControl.TabIndex = 2;
			this.walletLabelControl.Text = "Currency:";
			// 
			// treeList
			// 
			this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.treeList.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.treeList.Appearance.SelectedRow.Options.UseBackColor = true;
			this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn});
			this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
			this.treeList.CustomizationFormBounds = new System.Drawing.Rectangle(231, 349, 250, 200);
			this.treeList.KeyFieldName = "CurrentTournamentSetting";
			this.treeList.Location = new System.Drawing.Point(5, 108);
			this.treeList.Name = "treeList";
			this.treeList.OptionsBehavior.AllowExpandOnDblClick = false;
			this.treeList.OptionsBehavior.Editable = false;
			this.treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
			this.treeList.OptionsNavigation.AutoFocusNewNode = true;
			this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeList.OptionsView.ShowButtons = false;
			this.treeList.OptionsView.ShowColumns = false;
			this.treeList.OptionsView.ShowHorzLines = false;
			this.treeList.OptionsView.ShowIndicator = false;
			this.treeList.OptionsView.ShowRoot = false;
			this.treeList.OptionsView.ShowVertLines = false;
			this.treeList.ParentFieldName = "UpTournamentSetting";
			this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRichTextEdit});
			this.treeList.RootValue = null;
			this.treeList.Size = new System.Drawing.Size(356, 220);
			this.treeList.TabIndex = 5;
			this.treeList.ToolTipController = this.toolTipController;
			this.treeList.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.treeList_GetNodeDisplayValue);
			this.treeList.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeList_BeforeDragNode);
			this.treeList.AfterDragNode += new DevExpress.XtraTreeList.AfterDragNodeEventHandler(this.treeList_AfterDragNode);
			// 
			// treeListColumn
			// 
			this.treeListColumn.AppearanceCell.FontSizeDelta = -1;
			this.treeListColumn.AppearanceCell.Options.UseFont = true;
			this.treeListColumn.Caption = "treeListColumn1";
			this.treeListColumn.ColumnEdit = this.repositoryItemRichTextEdit;
			this.treeListColumn.FieldName = "CurrentTournamentSetting";
			this.treeListColumn.Name = "treeListColumn";
			this.treeListColumn.Visible = true;
			this.treeListColumn.VisibleIndex = 0;
			// 
			// repositoryItemRichTextEdit
			// 
			this.repositoryItemRichTextEdit.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
			this.repositoryItemRichTextEdit.Name = "repositoryItemRichTextEdit";
			this.repositoryItemRichTextEdit.ShowCaretInReadOnly = false;
			// 
			// toolTipController
			// 
			this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
			// 
			// seriesNameEdit
			// 
			this.seriesNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.seriesNameEdit.Location = new System.Drawing.Point(59, 27);
			this.seriesNameEdit.Name = "seriesNameEdit";
			this.seriesNameEdit.Properties.MaxLength = 256;
			this.seriesNameEdit.Size = new System.Drawing.Size(299, 20);
			this.seriesNameEdit.TabIndex = 1;
			this.seriesNameEdit.EditValueChanged += new System.EventHandler(this.seriesNameEdit_EditValueChanged);
			// 
			// seriesNameLabel
			// 
			this.seriesNameLabel.Location = new System.Drawing.Point(5, 30);
			this.seriesNameLabel.Name = "seriesNameLabel";
			this.seriesNameLabel.Size = new System.Drawing.Size(31, 13);
			this.seriesNameLabel.TabIndex = 0;
			this.seriesNameLabel.Text = "Name:";
			// 
			// walletComboBoxEdit
			// 
			this.walletComboBoxEdit.Location = new System.Drawing.Point(59, 52);
			this.walletComboBoxEdit.Name = "walletComboBoxEdit";
			this.walletComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.walletComboBoxEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Return);
			this.walletComboBoxEdit.Size = new System.Drawing.Size(96, 20);
			this.walletComboBoxEdit.TabIndex = 3;
			this.walletComboBoxEdit.EditValueChanged += new System.EventHandler(this.walletComboBoxEdit_EditValueChanged);
			this.walletComboBoxEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.walletComboBoxEdit_EditValueChanging);
			// 
			// deleteTournamentButton
			// 
			this.deleteTournamentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.deleteTournamentButton.Location = new System.Drawing.Point(64, 3);
			this.deleteTournamentButton.Name = "deleteTournamentButton";
			this.deleteTournamentButton.Size = new System.Drawing.Size(55, 20);
			this.deleteTournamentButton.TabIndex = 3;
			this.deleteTournamentButton.Text = "Delete";
			this.deleteTournamentButton.Click += new System.EventHandler(this.deleteTournamentButton_Click);
			// 
			// enableSeriesEdit
			// 
			this.enableSeriesEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.enableSeriesEdit.Location = new System.Drawing.Point(482, 353);
			this.enableSeriesEdit.Name = "enableSeriesEdit";
			this.enableSeriesEdit.Properties.Caption = "Enable all tournaments";
			this.enableSeriesEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.enableSeriesEdit.Size = new System.Drawing.Size(152, 19);
			this.enableSeriesEdit.TabIndex = 0;
			this.enableSeriesEdit.CheckedChanged += new System.EventHandler(this.enableSeriesEdit_CheckedChanged);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(721, 351);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.saveButton.Location = new System.Drawing.Point(640, 351);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 1;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// tournamentInfoGroupControl
			// 
			this.tournamentInfoGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tournamentInfoGroupControl.Controls.Add(this.infoButtonsflowLayoutPanel);
			this.tournamentInfoGroupControl.Controls.Add(this.nameLabel);
			this.tournamentInfoGroupControl.Controls.Add(this.infoTableLayoutPanel);
			this.tournamentInfoGroupControl.Location = new System.Drawing.Point(384, 12);
			this.tournamentInfoGroupControl.Name = "tournamentInfoGroupControl";
			this.tournamentInfoGroupControl.Size = new System.Drawing.Size(412, 333);
			this.tournamentInfoGroupControl.TabIndex = 1;
			this.tournamentInfoGroupControl.Text = "Tournament Info";
			// 
			// infoButtonsflowLayoutPanel
			// 
			this.infoButtonsflowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.infoButtonsflowLayoutPanel.Controls.Add(this.deleteTournamentButton);
			this.infoButtonsflowLayoutPanel.Controls.Add(this.editButton);
			this.infoButtonsflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.infoButtonsflowLayoutPanel.Location = new System.Drawing.Point(285, 21);
			this.infoButtonsflowLayoutPanel.Name = "infoButtonsflowLayoutPanel";
			this.infoButtonsflowLayoutPanel.Size = new System.Drawing.Size(122, 26);
			this.infoButtonsflowLayoutPanel.TabIndex = 23;
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.Location = new System.Drawing.Point(3, 3);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(55, 20);
			this.editButton.TabIndex = 2;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// nameLabel
			// 
			this.nameLabel.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.nameLabel.Appearance.Options.UseFont = true;
			this.nameLabel.AutoEllipsis = true;
			this.nameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.nameLabel.Location = new System.Drawing.Point(8, 27);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(276, 13);
			this.nameLabel.TabIndex = 1;
			this.nameLabel.Text = "name";
			// 
			// infoTableLayoutPanel
			// 
			this.infoTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.infoTableLayoutPanel.ColumnCount = 1;
			this.infoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.infoTableLayoutPanel.Controls.Add(this.ticketDownPanel, 0, 7);
			this.infoTableLayoutPanel.Controls.Add(this.ticketOneselfPanel, 0, 6);
			this.infoTableLayoutPanel.Controls.Add(this.ticketUpPanel, 0, 5);
			this.infoTableLayoutPanel.Controls.Add(this.warningMemo, 0, 8);
			this.infoTableLayoutPanel.Controls.Add(this.additionalInfoLabel, 0, 0);
			this.infoTableLayoutPanel.Controls.Add(this.costFlowLayoutPanel, 0, 1);
			this.infoTableLayoutPanel.Controls.Add(this.scheduleFlowLayoutPanel, 0, 2);
			this.infoTableLayoutPanel.Controls.Add(this.payoutTablePanel, 0, 3);
			this.infoTableLayoutPanel.Location = new System.Drawing.Point(2, 50);
			this.infoTableLayoutPanel.Name = "infoTableLayoutPanel";
			this.infoTableLayoutPanel.RowCount = 9;
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.Size = new System.Drawing.Size(405, 276);
			this.infoTableLayoutPanel.TabIndex = 22;
			// 
			// ticketDownPanel
			// 
			this.ticketDownPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ticketDownPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ticketDownPanel.Controls.Add(this.ticketDownComboBoxEdit);
			this.ticketDownPanel.Controls.Add(this.downTextLabel);
			this.ticketDownPanel.Location = new System.Drawing.Point(3, 183);
			this.ticketDownPanel.Name = "ticketDownPanel";
			this.ticketDownPanel.Size = new System.Drawing.Size(399, 20);
			this.ticketDownPanel.TabIndex = 2;
			this.ticketDownPanel.UseDisabledStatePainter = false;
			// 
			// ticketDownComboBoxEdit
			// 
			this.ticketDownComboBoxEdit.Location = new System.Drawing.Point(96, 0);
			this.ticketDownComboBoxEdit.Name = "ticketDownComboBoxEdit";
			this.ticketDownComboBoxEdit.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this.ticketDownComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ticketDownComboBoxEdit.Properties.NullText = "None";
			this.ticketDownComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ticketDownComboBoxEdit.Size = new System.Drawing.Size(300, 20);
			this.ticketDownComboBoxEdit.TabIndex = 3;
			this.ticketDownComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.ticketDownComboBoxEdit_SelectedIndexChanged);
			// 
			// downTextLabel
			// 
			this.downTextLabel.Location = new System.Drawing.Point(3, 3);
			this.downTextLabel.Name = "downTextLabel";
			this.downTextLabel.Size = new System.Drawing.Size(75, 13);
			this.downTextLabel.TabIndex = 0;
			this.downTextLabel.Text = "Ticket Down to:";
			// 
			// ticketOneselfPanel
			// 
			this.ticketOneselfPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ticketOneselfPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ticketOneselfPanel.Controls.Add(this.oneselfLabel);
			this.ticketOneselfPanel.Controls.Add(this.oneselfTextLabel);
			this.ticketOneselfPanel.Location = new System.Drawing.Point(3, 157);
			this.ticketOneselfPanel.Name = "ticketOneselfPanel";
			this.ticketOneselfPanel.Size = new System.Drawing.Size(399, 20);
			this.ticketOneselfPanel.TabIndex = 1;
			this.ticketOneselfPanel.UseDisabledStatePainter = false;
			// 
			// oneselfLabel
			// 
			this.oneselfLabel.AutoEllipsis = true;
			this.oneselfLabel.Location = new System.Drawing.Point(96, 4);
			this.oneselfLabel.Name = "oneselfLabel";
			this.oneselfLabel.Size = new System.Drawing.Size(36, 13);
			this.oneselfLabel.TabIndex = 1;
			this.oneselfLabel.Text = "oneself";
			// 
			// oneselfTextLabel
			// 
			this.oneselfTextLabel.Location = new System.Drawing.Point(3, 3);
			this.oneselfTextLabel.Name = "oneselfTextLabel";
			this.oneselfTextLabel.Size = new System.Drawing.Size(85, 13);
			this.oneselfTextLabel.TabIndex = 0;
			this.oneselfTextLabel.Text = "Ticket to Oneself:";
			// 
			// ticketUpPanel
			// 
			this.ticketUpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ticketUpPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ticketUpPanel.Controls.Add(this.ticketUpComboBoxEdit);
			this.ticketUpPanel.Controls.Add(this.upTextLabel);
			this.ticketUpPanel.Location = new System.Drawing.Point(3, 131);
			this.ticketUpPanel.Name = "ticketUpPanel";
			this.ticketUpPanel.Size = new System.Drawing.Size(399, 20);
			this.ticketUpPanel.TabIndex = 0;
			this.ticketUpPanel.UseDisabledStatePainter = false;
			// 
			// ticketUpComboBoxEdit
			// 
			this.ticketUpComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ticketUpComboBoxEdit.Location = new System.Drawing.Point(96, 0);
			this.ticketUpComboBoxEdit.Name = "ticketUpComboBoxEdit";
			this.ticketUpComboBoxEdit.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this.ticketUpComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ticketUpComboBoxEdit.Properties.NullText = "None";
			this.ticketUpComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ticketUpComboBoxEdit.Size = new System.Drawing.Size(300, 20);
			this.ticketUpComboBoxEdit.TabIndex = 3;
			this.ticketUpComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.ticketUpComboBoxEdit_SelectedIndexChanged);
			// 
			// upTextLabel
			// 
			this.upTextLabel.Location = new System.Drawing.Point(3, 3);
			this.upTextLabel.Name = "upTextLabel";
			this.upTextLabel.Size = new System.Drawing.Size(61, 13);
			this.upTextLabel.TabIndex = 0;
			this.upTextLabel.Text = "Ticket Up to:";
			// 
			// warningMemo
			// 
			this.warningMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.warningMemo.Appearance.ForeColor = System.Drawing.Color.Red;
			this.warningMemo.Appearance.Options.UseForeColor = true;
			this.warningMemo.Appearance.Options.UseTextOptions = true;
			this.warningMemo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.warningMemo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.warningMemo.Location = new System.Drawing.Point(3, 209);
			this.warningMemo.Name = "warningMemo";
			this.warningMemo.Padding = new System.Windows.Forms.Padding(3);
			this.warningMemo.Size = new System.Drawing.Size(399, 6);
			this.warningMemo.TabIndex = 1;
			// 
			// additionalInfoLabel
			// 
			this.additionalInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.additionalInfoLabel.Appearance.FontSizeDelta = -1;
			this.additionalInfoLabel.Appearance.Options.UseFont = true;
			this.additionalInfoLabel.AutoEllipsis = true;
			this.additionalInfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.additionalInfoLabel.Location = new System.Drawing.Point(3, 3);
			this.additionalInfoLabel.Name = "additionalInfoLabel";
			this.additionalInfoLabel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.additionalInfoLabel.Size = new System.Drawing.Size(399, 12);
			this.additionalInfoLabel.TabIndex = 4;
			this.additionalInfoLabel.Text = "additional info";
			// 
			// costFlowLayoutPanel
			// 
			this.costFlowLayoutPanel.AutoSize = true;
			this.costFlowLayoutPanel.Controls.Add(this.costTextLabel);
			this.costFlowLayoutPanel.Controls.Add(this.totalCostLabel);
			this.costFlowLayoutPanel.Controls.Add(this.buyInDetailsLabelControl);
			this.costFlowLayoutPanel.Location = new System.Drawing.Point(3, 21);
			this.costFlowLayoutPanel.Name = "costFlowLayoutPanel";
			this.costFlowLayoutPanel.Size = new System.Drawing.Size(100, 19);
			this.costFlowLayoutPanel.TabIndex = 5;
			// 
			// costTextLabel
			// 
			this.costTextLabel.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.costTextLabel.Appearance.Options.UseFont = true;
			this.costTextLabel.Location = new System.Drawing.Point(3, 3);
			this.costTextLabel.Name = "costTextLabel";
			this.costTextLabel.Size = new System.Drawing.Size(25, 13);
			this.costTextLabel.TabIndex = 5;
			this.costTextLabel.Text = "Cost";
			// 
			// totalCostLabel
			// 
			this.totalCostLabel.Location = new System.Drawing.Point(34, 3);
			this.totalCostLabel.Name = "totalCostLabel";
			this.totalCostLabel.Size = new System.Drawing.Size(30, 13);
			this.totalCostLabel.TabIndex = 6;
			this.totalCostLabel.Text = "buy-in";
			// 
			// buyInDetailsLabelControl
			// 
			this.buyInDetailsLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buyInDetailsLabelControl.Appearance.FontSizeDelta = -1;
			this.buyInDetailsLabelControl.Appearance.Options.UseFont = true;
			this.buyInDetailsLabelControl.Location = new System.Drawing.Point(70, 4);
			this.buyInDetailsLabelControl.Name = "buyInDetailsLabelControl";
			this.buyInDetailsLabelControl.Size = new System.Drawing.Size(27, 12);
			this.buyInDetailsLabelControl.TabIndex = 7;
			this.buyInDetailsLabelControl.Text = "details";
			// 
			// scheduleFlowLayoutPanel
			// 
			this.scheduleFlowLayoutPanel.AutoSize = true;
			this.scheduleFlowLayoutPanel.Controls.Add(this.scheduleTitleLabelControl);
			this.scheduleFlowLayoutPanel.Controls.Add(this.scheduleLabelControl);
			this.scheduleFlowLayoutPanel.Location = new System.Drawing.Point(3, 46);
			this.scheduleFlowLayoutPanel.Name = "scheduleFlowLayoutPanel";
			this.scheduleFlowLayoutPanel.Size = new System.Drawing.Size(105, 19);
			this.scheduleFlowLayoutPanel.TabIndex = 6;
			// 
			// scheduleTitleLabelControl
			// 
			this.scheduleTitleLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.scheduleTitleLabelControl.Appearance.Options.UseFont = true;
			this.scheduleTitleLabelControl.Location = new System.Drawing.Point(3, 3);
			this.scheduleTitleLabelControl.Name = "scheduleTitleLabelControl";
			this.scheduleTitleLabelControl.Size = new System.Drawing.Size(51, 13);
			this.scheduleTitleLabelControl.TabIndex = 0;
			this.scheduleTitleLabelControl.Text = "Schedule";
			// 
			// scheduleLabelControl
			// 
			this.scheduleLabelControl.AllowHtmlString = true;
			this.scheduleLabelControl.Appearance.Options.UseTextOptions = true;
			this.scheduleLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.scheduleLabelControl.Location = new System.Drawing.Point(60, 3);
			this.scheduleLabelControl.Name = "scheduleLabelControl";
			this.scheduleLabelControl.Size = new System.Drawing.Size(42, 13);
			this.scheduleLabelControl.TabIndex = 1;
			this.scheduleLabelControl.Text = "schedule";
			// 
			// payoutTablePanel
			// 
			this.payoutTablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.payoutTablePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.payoutTablePanel.Controls.Add(this.payoutTableControl);
			this.payoutTablePanel.Controls.Add(this.payoutTableTextLabel);
			this.payoutTablePanel.Location = new System.Drawing.Point(3, 71);
			this.payoutTablePanel.Name = "payoutTablePanel";
			this.payoutTablePanel.Size = new System.Drawing.Size(399, 20);
			this.payoutTablePanel.TabIndex = 0;
			this.payoutTablePanel.UseDisabledStatePainter = false;
			// 
			// payoutTableControl
			// 
			this.payoutTableControl.Location = new System.Drawing.Point(76, 0);
			this.payoutTableControl.Name = "payoutTableControl";
			this.payoutTableControl.OnPayoutTableChanged = null;
			this.payoutTableControl.Size = new System.Drawing.Size(320, 20);
			this.payoutTableControl.TabIndex = 8;
			// 
			// payoutTableTextLabel
			// 
			this.payoutTableTextLabel.Location = new System.Drawing.Point(3, 2);
			this.payoutTableTextLabel.Name = "payoutTableTextLabel";
			this.payoutTableTextLabel.Size = new System.Drawing.Size(67, 13);
			this.payoutTableTextLabel.TabIndex = 7;
			this.payoutTableTextLabel.Text = "Payout Table:";
			// 
			// emptyTournamentInfoGroupControl
			// 
			this.emptyTournamentInfoGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.emptyTournamentInfoGroupControl.Controls.Add(this.emptyInfoTableLayoutPanel);
			this.emptyTournamentInfoGroupControl.Controls.Add(this.emptyInfoLabelControl);
			this.emptyTournamentInfoGroupControl.Location = new System.Drawing.Point(384, 12);
			this.emptyTournamentInfoGroupControl.Name = "emptyTournamentInfoGroupControl";
			this.emptyTournamentInfoGroupControl.Size = new System.Drawing.Size(412, 333);
			this.emptyTournamentInfoGroupControl.TabIndex = 23;
			this.emptyTournamentInfoGroupControl.Text = "Tournament Info";
			this.emptyTournamentInfoGroupControl.UseDisabledStatePainter = false;
			// 
			// emptyInfoTableLayoutPanel
			// 
			this.emptyInfoTableLayoutPanel.ColumnCount = 1;
			this.emptyInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.emptyInfoTableLayoutPanel.Controls.Add(this.createTournamentButton, 0, 0);
			this.emptyInfoTableLayoutPanel.Controls.Add(this.createLiveTournamentButton, 0, 1);
			this.emptyInfoTableLayoutPanel.Controls.Add(this.createSitNGoButton, 0, 2);
			this.emptyInfoTableLayoutPanel.Location = new System.Drawing.Point(8, 62);
			this.emptyInfoTableLayoutPanel.Name = "emptyInfoTableLayoutPanel";
			this.emptyInfoTableLayoutPanel.RowCount = 3;
			this.emptyInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.emptyInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.emptyInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.emptyInfoTableLayoutPanel.Size = new System.Drawing.Size(402, 100);
			this.emptyInfoTableLayoutPanel.TabIndex = 4;
			// 
			// createTournamentButton
			// 
			this.createTournamentButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.createTournamentButton.Location = new System.Drawing.Point(145, 3);
			this.createTournamentButton.Name = "createTournamentButton";
			this.createTournamentButton.Size = new System.Drawing.Size(111, 23);
			this.createTournamentButton.TabIndex = 1;
			this.createTournamentButton.Text = "Create tournament";
			this.createTournamentButton.Click += new System.EventHandler(this.createTournamentButton_Click);
			// 
			// createLiveTournamentButton
			// 
			this.createLiveTournamentButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.createLiveTournamentButton.Location = new System.Drawing.Point(139, 32);
			this.createLiveTournamentButton.Name = "createLiveTournamentButton";
			this.createLiveTournamentButton.Size = new System.Drawing.Size(124, 23);
			this.createLiveTournamentButton.TabIndex = 2;
			this.createLiveTournamentButton.Text = "Create live tournament";
			this.createLiveTournamentButton.Click += new System.EventHandler(this.createLiveTournamentButton_Click);
			// 
			// createSitNGoButton
			// 
			this.createSitNGoButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.createSitNGoButton.Location = new System.Drawing.Point(156, 61);
			this.createSitNGoButton.Name = "createSitNGoButton";
			this.createSitNGoButton.Size = new System.Drawing.Size(90, 23);
			this.createSitNGoButton.TabIndex = 3;
			this.createSitNGoButton.Text = "Create sit\'n\'go";
			this.createSitNGoButton.Click += new System.EventHandler(this.createSitNGoButton_Click);
			// 
			// emptyInfoLabelControl
			// 
			this.emptyInfoLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.emptyInfoLabelControl.Appearance.Options.UseTextOptions = true;
			this.emptyInfoLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.emptyInfoLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.emptyInfoLabelControl.Location = new System.Drawing.Point(5, 30);
			this.emptyInfoLabelControl.Name = "emptyInfoLabelControl";
			this.emptyInfoLabelControl.Size = new System.Drawing.Size(402, 26);
			this.emptyInfoLabelControl.TabIndex = 0;
			this.emptyInfoLabelControl.Text = "Start creating satellite series by choosing\r\none of the following actions:";
			// 
			// TournamentSatelliteSeriesForm
			// 
			this.AcceptButton = this.saveButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(808, 386);
			this.Controls.Add(this.emptyTournamentInfoGroupControl);
			this.Controls.Add(this.enableSeriesEdit);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.tournamentInfoGroupControl);
			this.Controls.Add(this.seriesGroupControl);
			this.Name = "TournamentSatelliteSeriesForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "PokerSatelliteSeriesForm";
			this.Load += new System.EventHandler(this.TournamentSatelliteSeriesForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.seriesGroupControl)).EndInit();
			this.seriesGroupControl.ResumeLayout(false);
			this.seriesGroupControl.PerformLayout();
			this.buttonsFlowLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seriesNameEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.enableSeriesEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tournamentInfoGroupControl)).EndInit();
			this.tournamentInfoGroupControl.ResumeLayout(false);
			this.infoButtonsflowLayoutPanel.ResumeLayout(false);
			this.infoTableLayoutPanel.ResumeLayout(false);
			this.infoTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ticketDownPanel)).EndInit();
			this.ticketDownPanel.ResumeLayout(false);
			this.ticketDownPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ticketDownComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ticketOneselfPanel)).EndInit();
			this.ticketOneselfPanel.ResumeLayout(false);
			this.ticketOneselfPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ticketUpPanel)).EndInit();
			this.ticketUpPanel.ResumeLayout(false);
			this.ticketUpPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ticketUpComboBoxEdit.Properties)).EndInit();
			this.costFlowLayoutPanel.ResumeLayout(false);
			this.costFlowLayoutPanel.PerformLayout();
			this.scheduleFlowLayoutPanel.ResumeLayout(false);
			this.scheduleFlowLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.payoutTablePanel)).EndInit();
			this.payoutTablePanel.ResumeLayout(false);
			this.payoutTablePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.emptyTournamentInfoGroupControl)).EndInit();
			this.emptyTournamentInfoGroupControl.ResumeLayout(false);
			this.emptyInfoTableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.GroupControl seriesGroupControl;
		private DevExpress.XtraEditors.GroupControl tournamentInfoGroupControl;
		private DevExpress.XtraEditors.SimpleButton deleteTournamentButton;
		private DevExpress.XtraEditors.TextEdit seriesNameEdit;
		private DevExpress.XtraEditors.LabelControl seriesNameLabel;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton saveButton;
		private DevExpress.XtraEditors.CheckEdit enableSeriesEdit;
		private DevExpress.XtraTreeList.TreeList treeList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn;
        private DevExpress.XtraEditors.LabelControl totalCostLabel;
        private DevExpress.XtraEditors.LabelControl costTextLabel;
        private DevExpress.XtraEditors.LabelControl additionalInfoLabel;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.SimpleButton editButton;
		private DevExpress.XtraEditors.PanelControl ticketUpPanel;
		private DevExpress.XtraEditors.LabelControl upTextLabel;
		private DevExpress.XtraEditors.PanelControl ticketDownPanel;
		private DevExpress.XtraEditors.LabelControl downTextLabel;
		private DevExpress.XtraEditors.PanelControl ticketOneselfPanel;
		private DevExpress.XtraEditors.LabelControl oneselfLabel;
		private DevExpress.XtraEditors.LabelControl oneselfTextLabel;
		private DevExpress.XtraEditors.LabelControl warningMemo;
		private Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedComboBoxControl walletComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl walletLabelControl;
		private System.Windows.Forms.FlowLayoutPanel buttonsFlowLayoutPanel;
		private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit;
		private DevExpress.Utils.ToolTipController toolTipController;
		private System.Windows.Forms.TableLayoutPanel infoTableLayoutPanel;
		private System.Windows.Forms.FlowLayoutPanel costFlowLayoutPanel;
		private DevExpress.XtraEditors.LabelControl buyInDetailsLabelControl;
		private System.Windows.Forms.FlowLayoutPanel scheduleFlowLayoutPanel;
		private DevExpress.XtraEditors.LabelControl scheduleTitleLabelControl;
		private DevExpress.XtraEditors.LabelControl scheduleLabelControl;
		private DevExpress.XtraEditors.PanelControl payoutTablePanel;
		private Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTableViewControl payoutTableControl;
		private DevExpress.XtraEditors.LabelControl payoutTableTextLabel;
		private DevExpress.XtraEditors.ComboBoxEdit ticketUpComboBoxEdit;
		private DevExpress.XtraEditors.ComboBoxEdit ticketDownComboBoxEdit;
		private DevExpress.XtraEditors.GroupControl emptyTournamentInfoGroupControl;
		private DevExpress.XtraEditors.LabelControl emptyInfoLabelControl;
		private DevExpress.XtraEditors.SimpleButton createSitNGoButton;
		private DevExpress.XtraEditors.SimpleButton createLiveTournamentButton;
		private DevExpress.XtraEditors.SimpleButton createTournamentButton;
		private System.Windows.Forms.TableLayoutPanel emptyInfoTableLayoutPanel;
		private System.Windows.Forms.FlowLayoutPanel infoButtonsflowLayoutPanel;
		private DevExpress.XtraEditors.SimpleButton addTournamentButton;
		private DevExpress.XtraEditors.SimpleButton addLiveTournamentButton;
		private DevExpress.XtraEditors.SimpleButton addSitNGoButton;
	}
}
