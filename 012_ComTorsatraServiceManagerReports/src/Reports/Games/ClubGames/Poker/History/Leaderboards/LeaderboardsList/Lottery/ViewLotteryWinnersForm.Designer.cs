namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery;

partial class ViewLotteryWinnersForm
{
	// From: Windows Forms Designer
	private System.ComponentModel.IContainer components = null;

	private DevExpress.XtraGrid.GridControl gridControl;

	private DevExpress.XtraGrid.Views.Grid.GridView gridView;

	private DevExpress.XtraEditors.SimpleButton closeSimpleButton;

	private DevExpress.XtraGrid.Columns.GridColumn nickNameGridColumn;

	private DevExpress.XtraGrid.Columns.GridColumn fullNameGridColumn;

	private DevExpress.XtraGrid.Columns.GridColumn phoneGridColumn;

	private DevExpress.XtraGrid.Columns.GridColumn ticketsGridColumn;

	private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;

	/// Clean up any resources being used.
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
		gridControl = new DevExpress.XtraGrid.GridControl();
		gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		nickNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		fullNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		phoneGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		ticketsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
		closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
		((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
		((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit).BeginInit();
		SuspendLayout();
		// 
		// gridControl
		// 
		gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		gridControl.Location = new System.Drawing.Point(0, 0);
		gridControl.MainView = gridView;
		gridControl.Name = "gridControl";
		gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemMemoEdit });
		gridControl.Size = new System.Drawing.Size(493, 197);
		gridControl.TabIndex = 0;
		gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
		// 
		// gridView
		// 
		gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { nickNameGridColumn, fullNameGridColumn, phoneGridColumn, ticketsGridColumn });
		gridView.GridControl = gridControl;
		gridView.Name = "gridView";
		gridView.OptionsCustomization.AllowColumnMoving = false;
		gridView.OptionsCustomization.AllowGroup = false;
		gridView.OptionsCustomization.AllowSort = false;
		gridView.OptionsMenu.EnableColumnMenu = false;
		gridView.OptionsMenu.EnableFooterMenu = false;
		gridView.OptionsMenu.EnableGroupPanelMenu = false;
		gridView.OptionsView.RowAutoHeight = true;
		gridView.OptionsView.ShowAutoFilterRow = true;
		gridView.OptionsView.ShowGroupPanel = false;
		gridView.OptionsView.ShowIndicator = false;
		gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(nickNameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending) });
		// 
		// nickNameGridColumn
		// 
		nickNameGridColumn.AppearanceCell.Options.UseTextOptions = true;
		nickNameGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		nickNameGridColumn.AppearanceHeader.Options.UseTextOptions = true;
		nickNameGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		nickNameGridColumn.Caption = "Nickname";
		nickNameGridColumn.Name = "nickNameGridColumn";
		nickNameGridColumn.Visible = true;
		nickNameGridColumn.VisibleIndex = 0;
		// 
		// fullNameGridColumn
		// 
		fullNameGridColumn.AppearanceCell.Options.UseTextOptions = true;
		fullNameGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		fullNameGridColumn.AppearanceHeader.Options.UseTextOptions = true;
		fullNameGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		fullNameGridColumn.Caption = "Full name";
		fullNameGridColumn.Name = "fullNameGridColumn";
		fullNameGridColumn.Visible = true;
		fullNameGridColumn.VisibleIndex = 1;
		// 
		// phoneGridColumn
		// 
		phoneGridColumn.AppearanceCell.Options.UseTextOptions = true;
		phoneGridColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		phoneGridColumn.AppearanceHeader.Options.UseTextOptions = true;
		phoneGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		phoneGridColumn.Caption = "Phone";
		phoneGridColumn.Name = "phoneGridColumn";
		phoneGridColumn.Visible = true;
		phoneGridColumn.VisibleIndex = 3;
		// 
		// ticketsGridColumn
		// 
		ticketsGridColumn.AppearanceHeader.Options.UseTextOptions = true;
		ticketsGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		ticketsGridColumn.Caption = "Tickets";
		ticketsGridColumn.ColumnEdit = repositoryItemMemoEdit;
		ticketsGridColumn.Name = "ticketsGridColumn";
		ticketsGridColumn.Visible = true;
		ticketsGridColumn.VisibleIndex = 4;
		// 
		// repositoryItemMemoEdit
		// 
		repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
		// 
		// closeSimpleButton
		// 
		closeSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		closeSimpleButton.Location = new System.Drawing.Point(401, 208);
		closeSimpleButton.Name = "closeSimpleButton";
		closeSimpleButton.Size = new System.Drawing.Size(75, 23);
		closeSimpleButton.TabIndex = 1;
		closeSimpleButton.Text = "Close";
		closeSimpleButton.Click += new System.EventHandler(closeSimpleButton_Click);
		// 
		// ViewLotteryWinnersForm
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(493, 243);
		Controls.Add(closeSimpleButton);
		Controls.Add(gridControl);
		MaximizeBox = false;
		Name = "ViewLotteryWinnersForm";
		ShowIcon = false;
		Text = "View lottery winners";
		((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
		((System.ComponentModel.ISupportInitialize)gridView).EndInit();
		((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit).EndInit();
		ResumeLayout(false);
	}
}
