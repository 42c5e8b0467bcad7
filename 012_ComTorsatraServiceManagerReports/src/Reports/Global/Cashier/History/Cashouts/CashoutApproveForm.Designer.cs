using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    partial class CashoutApproveForm
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.cashoutGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.cashoutInfoLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.taxFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.taxTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.taxLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.availableToWithdrawLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.depositsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.totalWithdrawalsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.totalWithdrawalsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.userBalanceFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cashLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.walletComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.userFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.playerStatusPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.userLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.playerAttributesElementHost = new System.Windows.Forms.Integration.ElementHost();
            playerAttributesFieldView = new PlayerAttributesFieldView();
            this.cashoutAmountLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.adminCommentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.userCommentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.commentToUserMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cashoutAmountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.userLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.userBalanceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.depositsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.totalWithdrawalsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.availableToWithdrawLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.taxLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.adminCommentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.userCommentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentToUserLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.meansGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.meansGridControl = new DevExpress.XtraGrid.GridControl();
            this.meansGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.paymentSystemGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currencyGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paymentMeansGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paymentMeansRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.depositsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.withdrawalGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.withdrawalRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.orderAmountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.distributePanelControl = new DevExpress.XtraEditors.PanelControl();
            this.warningLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.limitExceededPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.limitExceededLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.limitExceededPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.warningFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.undistributedAmountLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cashoutGroupControl)).BeginInit();
            this.cashoutGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashoutInfoLayoutControl)).BeginInit();
            this.cashoutInfoLayoutControl.SuspendLayout();
            this.taxFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taxTextEdit.Properties)).BeginInit();
            this.totalWithdrawalsFlowLayoutPanel.SuspendLayout();
            this.userBalanceFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).BeginInit();
            this.userFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminCommentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCommentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentToUserMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashoutAmountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBalanceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalWithdrawalsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableToWithdrawLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminCommentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCommentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentToUserLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meansGroupControl)).BeginInit();
            this.meansGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meansGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meansGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentMeansRepositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.withdrawalRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distributePanelControl)).BeginInit();
            this.distributePanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitExceededPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitExceededPanelControl)).BeginInit();
            this.limitExceededPanelControl.SuspendLayout();
            this.warningFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.saveButton.Location = new System.Drawing.Point(600, 505);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(102, 23);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = "Withdraw";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(708, 505);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // cashoutGroupControl
            // 
            this.cashoutGroupControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cashoutGroupControl.Controls.Add(this.cashoutInfoLayoutControl);
            this.cashoutGroupControl.Location = new System.Drawing.Point(8, 8);
            this.cashoutGroupControl.Name = "cashoutGroupControl";
            this.cashoutGroupControl.Size = new System.Drawing.Size(775, 198);
            this.cashoutGroupControl.TabIndex = 0;
            this.cashoutGroupControl.Text = "Cashout info";
            // 
            // cashoutInfoLayoutControl
            // 
            this.cashoutInfoLayoutControl.AllowCustomization = false;
            this.cashoutInfoLayoutControl.Controls.Add(this.taxFlowLayoutPanel);
            this.cashoutInfoLayoutControl.Controls.Add(this.availableToWithdrawLabelControl);
            this.cashoutInfoLayoutControl.Controls.Add(this.depositsLabelControl);
            this.cashoutInfoLayoutControl.Controls.Add(this.totalWithdrawalsFlowLayoutPanel);
            this.cashoutInfoLayoutControl.Controls.Add(this.userBalanceFlowLayoutPanel);
            this.cashoutInfoLayoutControl.Controls.Add(this.userFlowLayoutPanel);
            this.cashoutInfoLayoutControl.Controls.Add(this.cashoutAmountLabelControl);
            this.cashoutInfoLayoutControl.Controls.Add(this.adminCommentMemoEdit);
            this.cashoutInfoLayoutControl.Controls.Add(this.userCommentMemoEdit);
            this.cashoutInfoLayoutControl.Controls.Add(this.commentToUserMemoEdit);
            this.cashoutInfoLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cashoutInfoLayoutControl.Location = new System.Drawing.Point(2, 23);
            this.cashoutInfoLayoutControl.Name = "cashoutInfoLayoutControl";
            this.cashoutInfoLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(755, 370, 770, 452);
            this.cashoutInfoLayoutControl.Root = this.layoutControlGroup;
            this.cashoutInfoLayoutControl.Size = new System.Drawing.Size(771, 173);
            this.cashoutInfoLayoutControl.TabIndex = 0;
            this.cashoutInfoLayoutControl.Text = "cashoutInfoLayoutControl";
            // 
            // taxFlowLayoutPanel
            // 
            this.taxFlowLayoutPanel.Controls.Add(this.taxTextEdit);
            this.taxFlowLayoutPanel.Controls.Add(this.taxLabelControl);
            this.taxFlowLayoutPanel.Location = new System.Drawing.Point(31, 124);
            this.taxFlowLayoutPanel.Name = "taxFlowLayoutPanel";
            this.taxFlowLayoutPanel.Size = new System.Drawing.Size(344, 22);
            this.taxFlowLayoutPanel.TabIndex = 16;
            // 
            // taxTextEdit
            // 
            this.taxTextEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.taxTextEdit.Location = new System.Drawing.Point(0, 0);
            this.taxTextEdit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.taxTextEdit.Name = "taxTextEdit";
            this.taxTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.taxTextEdit.Size = new System.Drawing.Size(100, 20);
            this.taxTextEdit.TabIndex = 0;
            this.taxTextEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.taxTextEdit_CustomDisplayText);
            this.taxTextEdit.Validated += new System.EventHandler(this.taxTextEdit_Validated);
            // 
            // taxLabelControl
            // 
            this.taxLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.taxLabelControl.Location = new System.Drawing.Point(106, 3);
            this.taxLabelControl.Name = "taxLabelControl";
            this.taxLabelControl.Size = new System.Drawing.Size(0, 13);
            this.taxLabelControl.TabIndex = 1;
            this.taxLabelControl.Visible = false;
            // 
            // availableToWithdrawLabelControl
            // 
            this.availableToWithdrawLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.availableToWithdrawLabelControl.Appearance.Options.UseFont = true;
            this.availableToWithdrawLabelControl.Location = new System.Drawing.Point(116, 150);
            this.availableToWithdrawLabelControl.Name = "availableToWithdrawLabelControl";
            this.availableToWithdrawLabelControl.Size = new System.Drawing.Size(259, 20);
            this.availableToWithdrawLabelControl.StyleController = this.cashoutInfoLayoutControl;
            this.availableToWithdrawLabelControl.TabIndex = 15;
            this.availableToWithdrawLabelControl.Text = "labelControl1";
            // 
            // depositsLabelControl
            // 
            this.depositsLabelControl.Location = new System.Drawing.Point(54, 52);
            this.depositsLabelControl.Name = "depositsLabelControl";
            this.depositsLabelControl.Size = new System.Drawing.Size(321, 20);
            this.depositsLabelControl.StyleController = this.cashoutInfoLayoutControl;
            this.depositsLabelControl.TabIndex = 14;
            this.depositsLabelControl.Text = "lastWithdrawalLabelControl";
            // 
            // totalWithdrawalsFlowLayoutPanel
            // 
            this.totalWithdrawalsFlowLayoutPanel.Controls.Add(this.totalWithdrawalsLabelControl);
            this.totalWithdrawalsFlowLayoutPanel.Location = new System.Drawing.Point(97, 76);
            this.totalWithdrawalsFlowLayoutPanel.Name = "totalWithdrawalsFlowLayoutPanel";
            this.totalWithdrawalsFlowLayoutPanel.Size = new System.Drawing.Size(278, 20);
            this.totalWithdrawalsFlowLayoutPanel.TabIndex = 13;
            // 
            // totalWithdrawalsLabelControl
            // 
            this.totalWithdrawalsLabelControl.Location = new System.Drawing.Point(0, 3);
            this.totalWithdrawalsLabelControl.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.totalWithdrawalsLabelControl.Name = "totalWithdrawalsLabelControl";
            this.totalWithdrawalsLabelControl.Size = new System.Drawing.Size(141, 13);
            this.totalWithdrawalsLabelControl.TabIndex = 0;
            this.totalWithdrawalsLabelControl.Text = "totalWithdrawalsLabelControl";
            // 
            // userBalanceFlowLayoutPanel
            // 
            this.userBalanceFlowLayoutPanel.Controls.Add(this.cashLabelControl);
            this.userBalanceFlowLayoutPanel.Controls.Add(this.walletComboBoxEdit);
            this.userBalanceFlowLayoutPanel.Location = new System.Drawing.Point(90, 28);
            this.userBalanceFlowLayoutPanel.Name = "userBalanceFlowLayoutPanel";
            this.userBalanceFlowLayoutPanel.Size = new System.Drawing.Size(285, 20);
            this.userBalanceFlowLayoutPanel.TabIndex = 12;
            // 
            // cashLabelControl
            // 
            this.cashLabelControl.Location = new System.Drawing.Point(3, 3);
            this.cashLabelControl.Name = "cashLabelControl";
            this.cashLabelControl.Size = new System.Drawing.Size(82, 13);
            this.cashLabelControl.TabIndex = 0;
            this.cashLabelControl.Text = "cashLabelControl";
            // 
            // walletComboBoxEdit
            // 
            this.walletComboBoxEdit.Location = new System.Drawing.Point(88, 0);
            this.walletComboBoxEdit.Margin = new System.Windows.Forms.Padding(0);
            this.walletComboBoxEdit.Name = "walletComboBoxEdit";
            this.walletComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.walletComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.walletComboBoxEdit.Size = new System.Drawing.Size(149, 20);
            this.walletComboBoxEdit.TabIndex = 1;
            this.walletComboBoxEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.walletComboBoxEdit_CloseUp);
            // 
            // userFlowLayoutPanel
            // 
            this.userFlowLayoutPanel.Controls.Add(this.playerStatusPictureEdit);
            this.userFlowLayoutPanel.Controls.Add(this.userLabelControl);
            this.userFlowLayoutPanel.Controls.Add(this.playerAttributesElementHost);
            this.userFlowLayoutPanel.Location = new System.Drawing.Point(4, 4);
            this.userFlowLayoutPanel.Name = "userFlowLayoutPanel";
            this.userFlowLayoutPanel.Size = new System.Drawing.Size(371, 20);
            this.userFlowLayoutPanel.TabIndex = 11;
            // 
            // playerStatusPictureEdit
            // 
            this.playerStatusPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.playerStatusPictureEdit.Location = new System.Drawing.Point(0, 0);
            this.playerStatusPictureEdit.Margin = new System.Windows.Forms.Padding(0);
            this.playerStatusPictureEdit.Name = "playerStatusPictureEdit";
            this.playerStatusPictureEdit.Properties.AllowFocused = false;
            this.playerStatusPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.playerStatusPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.playerStatusPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.playerStatusPictureEdit.Properties.ReadOnly = true;
            this.playerStatusPictureEdit.Properties.ShowMenu = false;
            this.playerStatusPictureEdit.Size = new System.Drawing.Size(19, 19);
            this.playerStatusPictureEdit.TabIndex = 2;
            this.playerStatusPictureEdit.Visible = false;
            // 
            // userLabelControl
            // 
            this.userLabelControl.Location = new System.Drawing.Point(22, 3);
            this.userLabelControl.Name = "userLabelControl";
            this.userLabelControl.Size = new System.Drawing.Size(81, 13);
            this.userLabelControl.TabIndex = 0;
            this.userLabelControl.Text = "userLabelControl";
            // 
            // playerAttributesElementHost
            // 
            this.playerAttributesElementHost.Location = new System.Drawing.Point(109, 3);
            this.playerAttributesElementHost.Name = "playerAttributesElementHost";
            this.playerAttributesElementHost.Size = new System.Drawing.Size(200, 100);
            this.playerAttributesElementHost.TabIndex = 3;
            this.playerAttributesElementHost.Text = "elementHost";
            this.playerAttributesElementHost.Child = this.playerAttributesFieldView;
            // 
            // cashoutAmountLabelControl
            // 
            this.cashoutAmountLabelControl.Appearance.FontSizeDelta = 2;
            this.cashoutAmountLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.cashoutAmountLabelControl.Appearance.Options.UseFont = true;
            this.cashoutAmountLabelControl.Location = new System.Drawing.Point(130, 100);
            this.cashoutAmountLabelControl.Name = "cashoutAmountLabelControl";
            this.cashoutAmountLabelControl.Size = new System.Drawing.Size(245, 20);
            this.cashoutAmountLabelControl.StyleController = this.cashoutInfoLayoutControl;
            this.cashoutAmountLabelControl.TabIndex = 6;
            this.cashoutAmountLabelControl.Text = "cashoutAmountLabelControl";
            // 
            // adminCommentMemoEdit
            // 
            this.adminCommentMemoEdit.Location = new System.Drawing.Point(494, 61);
            this.adminCommentMemoEdit.Name = "adminCommentMemoEdit";
            this.adminCommentMemoEdit.Size = new System.Drawing.Size(254, 52);
            this.adminCommentMemoEdit.StyleController = this.cashoutInfoLayoutControl;
            this.adminCommentMemoEdit.TabIndex = 10;
            // 
            // userCommentMemoEdit
            // 
            this.userCommentMemoEdit.Location = new System.Drawing.Point(494, 4);
            this.userCommentMemoEdit.Name = "userCommentMemoEdit";
            this.userCommentMemoEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.userCommentMemoEdit.Properties.Appearance.Options.UseBackColor = true;
            this.userCommentMemoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.userCommentMemoEdit.Properties.MaxLength = 256;
            this.userCommentMemoEdit.Properties.ReadOnly = true;
            this.userCommentMemoEdit.Size = new System.Drawing.Size(252, 53);
            this.userCommentMemoEdit.StyleController = this.cashoutInfoLayoutControl;
            this.userCommentMemoEdit.TabIndex = 8;
            this.userCommentMemoEdit.TabStop = false;
            // 
            // commentToUserMemoEdit
            // 
            this.commentToUserMemoEdit.Location = new System.Drawing.Point(494, 117);
            this.commentToUserMemoEdit.Name = "commentToUserMemoEdit";
            this.commentToUserMemoEdit.Properties.MaxLength = 256;
            this.commentToUserMemoEdit.Size = new System.Drawing.Size(254, 53);
            this.commentToUserMemoEdit.StyleController = this.cashoutInfoLayoutControl;
            this.commentToUserMemoEdit.TabIndex = 17;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.cashoutAmountLayoutControlItem,
            this.userLayoutControlItem,
            this.userBalanceLayoutControlItem,
            this.depositsLayoutControlItem,
            this.totalWithdrawalsLayoutControlItem,
            this.availableToWithdrawLayoutControlItem,
            this.taxLayoutControlItem,
            this.commentLayoutControlGroup});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup.Size = new System.Drawing.Size(754, 174);
            this.layoutControlGroup.TextVisible = false;
            // 
            // cashoutAmountLayoutControlItem
            // 
            this.cashoutAmountLayoutControlItem.AppearanceItemCaption.FontSizeDelta = 2;
            this.cashoutAmountLayoutControlItem.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.cashoutAmountLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.cashoutAmountLayoutControlItem.Control = this.cashoutAmountLabelControl;
            this.cashoutAmountLayoutControlItem.CustomizationFormText = "Cashout amount:";
            this.cashoutAmountLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.cashoutAmountLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.cashoutAmountLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.cashoutAmountLayoutControlItem.Name = "cashoutAmountLayoutControlItem";
            this.cashoutAmountLayoutControlItem.Size = new System.Drawing.Size(375, 24);
            this.cashoutAmountLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.cashoutAmountLayoutControlItem.Text = "Cashout amount:";
            this.cashoutAmountLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.cashoutAmountLayoutControlItem.TextSize = new System.Drawing.Size(121, 17);
            this.cashoutAmountLayoutControlItem.TextToControlDistance = 5;
            // 
            // userLayoutControlItem
            // 
            this.userLayoutControlItem.Control = this.userFlowLayoutPanel;
            this.userLayoutControlItem.CustomizationFormText = "User:";
            this.userLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.userLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.userLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.userLayoutControlItem.Name = "userLayoutControlItem";
            this.userLayoutControlItem.Size = new System.Drawing.Size(375, 24);
            this.userLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.userLayoutControlItem.Text = "User:";
            this.userLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.userLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.userLayoutControlItem.TextToControlDistance = 0;
            this.userLayoutControlItem.TextVisible = false;
            // 
            // userBalanceLayoutControlItem
            // 
            this.userBalanceLayoutControlItem.Control = this.userBalanceFlowLayoutPanel;
            this.userBalanceLayoutControlItem.CustomizationFormText = "Available cash balance:";
            this.userBalanceLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.userBalanceLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.userBalanceLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.userBalanceLayoutControlItem.Name = "userBalanceLayoutControlItem";
            this.userBalanceLayoutControlItem.Size = new System.Drawing.Size(375, 24);
            this.userBalanceLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.userBalanceLayoutControlItem.Text = "Current balance:";
            this.userBalanceLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.userBalanceLayoutControlItem.TextSize = new System.Drawing.Size(81, 13);
            this.userBalanceLayoutControlItem.TextToControlDistance = 5;
            // 
            // depositsLayoutControlItem
            // 
            this.depositsLayoutControlItem.Control = this.depositsLabelControl;
            this.depositsLayoutControlItem.CustomizationFormText = "Last withdrawal:";
            this.depositsLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.depositsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.depositsLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.depositsLayoutControlItem.Name = "depositsLayoutControlItem";
            this.depositsLayoutControlItem.Size = new System.Drawing.Size(375, 24);
            this.depositsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.depositsLayoutControlItem.Text = "Deposits:";
            this.depositsLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.depositsLayoutControlItem.TextSize = new System.Drawing.Size(45, 13);
            this.depositsLayoutControlItem.TextToControlDistance = 5;
            // 
            // totalWithdrawalsLayoutControlItem
            // 
            this.totalWithdrawalsLayoutControlItem.Control = this.totalWithdrawalsFlowLayoutPanel;
            this.totalWithdrawalsLayoutControlItem.CustomizationFormText = "Total withdrawals:";
            this.totalWithdrawalsLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.totalWithdrawalsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.totalWithdrawalsLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.totalWithdrawalsLayoutControlItem.Name = "totalWithdrawalsLayoutControlItem";
            this.totalWithdrawalsLayoutControlItem.Size = new System.Drawing.Size(375, 24);
            this.totalWithdrawalsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.totalWithdrawalsLayoutControlItem.Text = "Total withdrawals:";
            this.totalWithdrawalsLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.totalWithdrawalsLayoutControlItem.TextSize = new System.Drawing.Size(88, 13);
            this.totalWithdrawalsLayoutControlItem.TextToControlDistance = 5;
            // 
            // availableToWithdrawLayoutControlItem
            // 
            this.availableToWithdrawLayoutControlItem.Control = this.availableToWithdrawLabelControl;
            this.availableToWithdrawLayoutControlItem.Location = new System.Drawing.Point(0, 146);
            this.availableToWithdrawLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.availableToWithdrawLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.availableToWithdrawLayoutControlItem.Name = "availableToWithdrawLayoutControlItem";
            this.availableToWithdrawLayoutControlItem.Size = new System.Drawing.Size(375, 24);
            this.availableToWithdrawLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.availableToWithdrawLayoutControlItem.Text = "Available to withdraw:";
            this.availableToWithdrawLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.availableToWithdrawLayoutControlItem.TextSize = new System.Drawing.Size(107, 13);
            this.availableToWithdrawLayoutControlItem.TextToControlDistance = 5;
            // 
            // taxLayoutControlItem
            // 
            this.taxLayoutControlItem.Control = this.taxFlowLayoutPanel;
            this.taxLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.taxLayoutControlItem.MaxSize = new System.Drawing.Size(0, 26);
            this.taxLayoutControlItem.MinSize = new System.Drawing.Size(1, 26);
            this.taxLayoutControlItem.Name = "taxLayoutControlItem";
            this.taxLayoutControlItem.Size = new System.Drawing.Size(375, 26);
            this.taxLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.taxLayoutControlItem.Text = "Tax:";
            this.taxLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.taxLayoutControlItem.TextSize = new System.Drawing.Size(22, 13);
            this.taxLayoutControlItem.TextToControlDistance = 5;
            // 
            // commentLayoutControlGroup
            // 
            this.commentLayoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.commentLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.commentLayoutControlGroup.GroupBordersVisible = false;
            this.commentLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.adminCommentLayoutControlItem,
            this.userCommentLayoutControlItem,
            this.commentToUserLayoutControlItem});
            this.commentLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.commentLayoutControlGroup.Location = new System.Drawing.Point(375, 0);
            this.commentLayoutControlGroup.Name = "commentLayoutControlGroup";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this.commentLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 57D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 50D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 50D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            this.commentLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this.commentLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, -2, -2);
            this.commentLayoutControlGroup.Size = new System.Drawing.Size(375, 170);
            this.commentLayoutControlGroup.TextVisible = false;
            // 
            // adminCommentLayoutControlItem
            // 
            this.adminCommentLayoutControlItem.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.adminCommentLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.adminCommentLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.adminCommentLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.adminCommentLayoutControlItem.Control = this.adminCommentMemoEdit;
            this.adminCommentLayoutControlItem.CustomizationFormText = "Note to admin:";
            this.adminCommentLayoutControlItem.Location = new System.Drawing.Point(0, 57);
            this.adminCommentLayoutControlItem.Name = "adminCommentLayoutControlItem";
            this.adminCommentLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this.adminCommentLayoutControlItem.Size = new System.Drawing.Size(371, 56);
            this.adminCommentLayoutControlItem.Text = "Note to admin:";
            this.adminCommentLayoutControlItem.TextSize = new System.Drawing.Size(101, 13);
            // 
            // userCommentLayoutControlItem
            // 
            this.userCommentLayoutControlItem.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.userCommentLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.userCommentLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.userCommentLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.userCommentLayoutControlItem.Control = this.userCommentMemoEdit;
            this.userCommentLayoutControlItem.CustomizationFormText = "User comment:";
            this.userCommentLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.userCommentLayoutControlItem.Name = "userCommentLayoutControlItem";
            this.userCommentLayoutControlItem.Size = new System.Drawing.Size(371, 57);
            this.userCommentLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 2, 0, 0);
            this.userCommentLayoutControlItem.Text = "User comment:";
            this.userCommentLayoutControlItem.TextSize = new System.Drawing.Size(101, 13);
            // 
            // commentToUserLayoutControlItem
            // 
            this.commentToUserLayoutControlItem.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.commentToUserLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.commentToUserLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.commentToUserLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.commentToUserLayoutControlItem.Control = this.commentToUserMemoEdit;
            this.commentToUserLayoutControlItem.Location = new System.Drawing.Point(0, 113);
            this.commentToUserLayoutControlItem.Name = "commentToUserLayoutControlItem";
            this.commentToUserLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this.commentToUserLayoutControlItem.Size = new System.Drawing.Size(371, 57);
            this.commentToUserLayoutControlItem.Text = "Comment to user:";
            this.commentToUserLayoutControlItem.TextSize = new System.Drawing.Size(101, 13);
            // 
            // meansGroupControl
            // 
            this.meansGroupControl.Controls.Add(this.meansGridControl);
            this.meansGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meansGroupControl.Location = new System.Drawing.Point(0, 0);
            this.meansGroupControl.Name = "meansGroupControl";
            this.meansGroupControl.Size = new System.Drawing.Size(775, 279);
            this.meansGroupControl.TabIndex = 0;
            this.meansGroupControl.Text = "Distribute cashout";
            // 
            // meansGridControl
            // 
            this.meansGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.meansGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meansGridControl.Location = new System.Drawing.Point(2, 23);
            this.meansGridControl.MainView = this.meansGridView;
            this.meansGridControl.Name = "meansGridControl";
            this.meansGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.withdrawalRepositoryItemTextEdit,
            this.paymentMeansRepositoryItemHyperLinkEdit});
            this.meansGridControl.Size = new System.Drawing.Size(771, 254);
            this.meansGridControl.TabIndex = 0;
            this.meansGridControl.ToolTipController = this.toolTipController;
            this.meansGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.meansGridView});
            // 
            // meansGridView
            // 
            this.meansGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (214)))), ((int) (((byte) (220)))), ((int) (((byte) (227)))));
            this.meansGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.meansGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.meansGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.meansGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (214)))), ((int) (((byte) (220)))), ((int) (((byte) (227)))));
            this.meansGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.meansGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.meansGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.meansGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (214)))), ((int) (((byte) (220)))), ((int) (((byte) (227)))));
            this.meansGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.meansGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.meansGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.meansGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.paymentSystemGridColumn,
            this.currencyGridColumn,
            this.statusGridColumn,
            this.paymentMeansGridColumn,
            this.depositsGridColumn,
            this.withdrawalGridColumn,
            this.orderAmountGridColumn});
            this.meansGridView.GridControl = this.meansGridControl;
            this.meansGridView.Name = "meansGridView";
            this.meansGridView.OptionsCustomization.AllowColumnMoving = false;
            this.meansGridView.OptionsCustomization.AllowFilter = false;
            this.meansGridView.OptionsCustomization.AllowGroup = false;
            this.meansGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.meansGridView.OptionsCustomization.AllowSort = false;
            this.meansGridView.OptionsView.ShowDetailButtons = false;
            this.meansGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.meansGridView.OptionsView.ShowGroupPanel = false;
            this.meansGridView.OptionsView.ShowIndicator = false;
            this.meansGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.paymentSystemGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.paymentMeansGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.currencyGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.meansGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.meansGridView_CellValueChanging);
            this.meansGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.meansGridView_CustomColumnSort);
            // 
            // paymentSystemGridColumn
            // 
            this.paymentSystemGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (232)))), ((int) (((byte) (238)))), ((int) (((byte) (241)))));
            this.paymentSystemGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.paymentSystemGridColumn.Caption = "Payment system";
            this.paymentSystemGridColumn.ImageOptions.Alignment = System.Drawing.StringAlignment.Far;
            this.paymentSystemGridColumn.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.paymentSystemGridColumn.Name = "paymentSystemGridColumn";
            this.paymentSystemGridColumn.OptionsColumn.AllowEdit = false;
            this.paymentSystemGridColumn.OptionsColumn.AllowFocus = false;
            this.paymentSystemGridColumn.OptionsColumn.ReadOnly = true;
            this.paymentSystemGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.paymentSystemGridColumn.ToolTip = "Payment system preferred by player is marked in bold";
            this.paymentSystemGridColumn.Visible = true;
            this.paymentSystemGridColumn.VisibleIndex = 0;
            this.paymentSystemGridColumn.Width = 154;
            // 
            // currencyGridColumn
            // 
            this.currencyGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (232)))), ((int) (((byte) (238)))), ((int) (((byte) (241)))));
            this.currencyGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.currencyGridColumn.Caption = "Currency";
            this.currencyGridColumn.Name = "currencyGridColumn";
            this.currencyGridColumn.OptionsColumn.AllowEdit = false;
            this.currencyGridColumn.OptionsColumn.AllowFocus = false;
            this.currencyGridColumn.OptionsColumn.ReadOnly = true;
            this.currencyGridColumn.Visible = true;
            this.currencyGridColumn.VisibleIndex = 1;
            this.currencyGridColumn.Width = 81;
            // 
            // statusGridColumn
            // 
            this.statusGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (232)))), ((int) (((byte) (238)))), ((int) (((byte) (241)))));
            this.statusGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.statusGridColumn.Caption = "Status";
            this.statusGridColumn.Name = "statusGridColumn";
            this.statusGridColumn.OptionsColumn.AllowEdit = false;
            this.statusGridColumn.OptionsColumn.AllowFocus = false;
            this.statusGridColumn.OptionsColumn.ReadOnly = true;
            this.statusGridColumn.Visible = true;
            this.statusGridColumn.VisibleIndex = 2;
            this.statusGridColumn.Width = 91;
            // 
            // paymentMeansGridColumn
            // 
            this.paymentMeansGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (232)))), ((int) (((byte) (238)))), ((int) (((byte) (241)))));
            this.paymentMeansGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.paymentMeansGridColumn.Caption = "Payment means";
            this.paymentMeansGridColumn.ColumnEdit = this.paymentMeansRepositoryItemHyperLinkEdit;
            this.paymentMeansGridColumn.ImageOptions.Alignment = System.Drawing.StringAlignment.Far;
            this.paymentMeansGridColumn.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.paymentMeansGridColumn.Name = "paymentMeansGridColumn";
            this.paymentMeansGridColumn.OptionsColumn.ReadOnly = true;
            this.paymentMeansGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.paymentMeansGridColumn.ToolTip = "Payment means preferred by player is marked in bold";
            this.paymentMeansGridColumn.Visible = true;
            this.paymentMeansGridColumn.VisibleIndex = 3;
            this.paymentMeansGridColumn.Width = 91;
            // 
            // paymentMeansRepositoryItemHyperLinkEdit
            // 
            this.paymentMeansRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.paymentMeansRepositoryItemHyperLinkEdit.Name = "paymentMeansRepositoryItemHyperLinkEdit";
            this.paymentMeansRepositoryItemHyperLinkEdit.SingleClick = true;
            this.paymentMeansRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.paymentMeansRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // depositsGridColumn
            // 
            this.depositsGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (232)))), ((int) (((byte) (238)))), ((int) (((byte) (241)))));
            this.depositsGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.depositsGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.depositsGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.depositsGridColumn.Caption = "Deposits";
            this.depositsGridColumn.Name = "depositsGridColumn";
            this.depositsGridColumn.OptionsColumn.AllowEdit = false;
            this.depositsGridColumn.OptionsColumn.AllowFocus = false;
            this.depositsGridColumn.OptionsColumn.ReadOnly = true;
            this.depositsGridColumn.Visible = true;
            this.depositsGridColumn.VisibleIndex = 4;
            // 
            // withdrawalGridColumn
            // 
            this.withdrawalGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.withdrawalGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.withdrawalGridColumn.Caption = "Withdraw amount";
            this.withdrawalGridColumn.ColumnEdit = this.withdrawalRepositoryItemTextEdit;
            this.withdrawalGridColumn.Name = "withdrawalGridColumn";
            this.withdrawalGridColumn.Visible = true;
            this.withdrawalGridColumn.VisibleIndex = 5;
            this.withdrawalGridColumn.Width = 116;
            // 
            // withdrawalRepositoryItemTextEdit
            // 
            this.withdrawalRepositoryItemTextEdit.AutoHeight = false;
            this.withdrawalRepositoryItemTextEdit.Name = "withdrawalRepositoryItemTextEdit";
            this.withdrawalRepositoryItemTextEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.withdrawalRepositoryItemTextEdit_ParseEditValue);
            // 
            // orderAmountGridColumn
            // 
            this.orderAmountGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (232)))), ((int) (((byte) (238)))), ((int) (((byte) (241)))));
            this.orderAmountGridColumn.AppearanceCell.Options.UseBackColor = true;
            this.orderAmountGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.orderAmountGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.orderAmountGridColumn.Caption = "Order amount";
            this.orderAmountGridColumn.Name = "orderAmountGridColumn";
            this.orderAmountGridColumn.OptionsColumn.AllowEdit = false;
            this.orderAmountGridColumn.OptionsColumn.AllowFocus = false;
            this.orderAmountGridColumn.OptionsColumn.ReadOnly = true;
            this.orderAmountGridColumn.Visible = true;
            this.orderAmountGridColumn.VisibleIndex = 6;
            this.orderAmountGridColumn.Width = 122;
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // distributePanelControl
            // 
            this.distributePanelControl.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.distributePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.distributePanelControl.Controls.Add(this.meansGroupControl);
            this.distributePanelControl.Location = new System.Drawing.Point(8, 210);
            this.distributePanelControl.Name = "distributePanelControl";
            this.distributePanelControl.Size = new System.Drawing.Size(775, 279);
            this.distributePanelControl.TabIndex = 7;
            // 
            // warningLabelControl
            // 
            this.warningLabelControl.AllowHtmlString = true;
            this.warningLabelControl.Appearance.ForeColor = System.Drawing.Color.Black;
            this.warningLabelControl.Appearance.Options.UseForeColor = true;
            this.warningLabelControl.Appearance.Options.UseTextOptions = true;
            this.warningLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.warningLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.warningLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.warningLabelControl.Location = new System.Drawing.Point(2, 0);
            this.warningLabelControl.Margin = new System.Windows.Forms.Padding(0);
            this.warningLabelControl.Name = "warningLabelControl";
            this.warningLabelControl.Size = new System.Drawing.Size(491, 17);
            this.warningLabelControl.TabIndex = 8;
            this.warningLabelControl.Text = "warningLabelControl";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // limitExceededPictureEdit
            // 
            this.limitExceededPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.limitExceededPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.warning;
            this.limitExceededPictureEdit.Location = new System.Drawing.Point(3, 0);
            this.limitExceededPictureEdit.Margin = new System.Windows.Forms.Padding(0);
            this.limitExceededPictureEdit.Name = "limitExceededPictureEdit";
            this.limitExceededPictureEdit.Properties.AllowFocused = false;
            this.limitExceededPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.limitExceededPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.limitExceededPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.limitExceededPictureEdit.Properties.ReadOnly = true;
            this.limitExceededPictureEdit.Properties.ShowMenu = false;
            this.limitExceededPictureEdit.Size = new System.Drawing.Size(19, 19);
            this.limitExceededPictureEdit.TabIndex = 9;
            // 
            // limitExceededLabelControl
            // 
            this.limitExceededLabelControl.Location = new System.Drawing.Point(25, 2);
            this.limitExceededLabelControl.Name = "limitExceededLabelControl";
            this.limitExceededLabelControl.Size = new System.Drawing.Size(71, 13);
            this.limitExceededLabelControl.TabIndex = 10;
            this.limitExceededLabelControl.Text = "Limit exceeded";
            // 
            // limitExceededPanelControl
            // 
            this.limitExceededPanelControl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.limitExceededPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.limitExceededPanelControl.Controls.Add(this.limitExceededPictureEdit);
            this.limitExceededPanelControl.Controls.Add(this.limitExceededLabelControl);
            this.limitExceededPanelControl.Location = new System.Drawing.Point(493, 0);
            this.limitExceededPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.limitExceededPanelControl.Name = "limitExceededPanelControl";
            this.limitExceededPanelControl.Size = new System.Drawing.Size(97, 17);
            this.limitExceededPanelControl.TabIndex = 11;
            // 
            // warningFlowLayoutPanel
            // 
            this.warningFlowLayoutPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.warningFlowLayoutPanel.Controls.Add(this.limitExceededPanelControl);
            this.warningFlowLayoutPanel.Controls.Add(this.warningLabelControl);
            this.warningFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.warningFlowLayoutPanel.Location = new System.Drawing.Point(6, 505);
            this.warningFlowLayoutPanel.Name = "warningFlowLayoutPanel";
            this.warningFlowLayoutPanel.Size = new System.Drawing.Size(590, 16);
            this.warningFlowLayoutPanel.TabIndex = 12;
            this.warningFlowLayoutPanel.WrapContents = false;
            // 
            // undistributedAmountLabelControl
            // 
            this.undistributedAmountLabelControl.AllowHtmlString = true;
            this.undistributedAmountLabelControl.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.undistributedAmountLabelControl.Appearance.ForeColor = System.Drawing.Color.Black;
            this.undistributedAmountLabelControl.Appearance.Options.UseForeColor = true;
            this.undistributedAmountLabelControl.Appearance.Options.UseTextOptions = true;
            this.undistributedAmountLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.undistributedAmountLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.undistributedAmountLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.undistributedAmountLabelControl.Location = new System.Drawing.Point(10, 521);
            this.undistributedAmountLabelControl.Margin = new System.Windows.Forms.Padding(0);
            this.undistributedAmountLabelControl.Name = "undistributedAmountLabelControl";
            this.undistributedAmountLabelControl.Size = new System.Drawing.Size(585, 13);
            this.undistributedAmountLabelControl.TabIndex = 13;
            this.undistributedAmountLabelControl.Text = "Undistributed {0} will be rolled back to user account";
            // 
            // CashoutApproveForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 543);
            this.Controls.Add(this.warningFlowLayoutPanel);
            this.Controls.Add(this.distributePanelControl);
            this.Controls.Add(this.undistributedAmountLabelControl);
            this.Controls.Add(this.cashoutGroupControl);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.IconOptions.ShowIcon = false;
            this.Name = "CashoutApproveForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "CashoutApproveForm";
            this.Load += new System.EventHandler(this.CashoutApproveForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cashoutGroupControl)).EndInit();
            this.cashoutGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cashoutInfoLayoutControl)).EndInit();
            this.cashoutInfoLayoutControl.ResumeLayout(false);
            this.taxFlowLayoutPanel.ResumeLayout(false);
            this.taxFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taxTextEdit.Properties)).EndInit();
            this.totalWithdrawalsFlowLayoutPanel.ResumeLayout(false);
            this.totalWithdrawalsFlowLayoutPanel.PerformLayout();
            this.userBalanceFlowLayoutPanel.ResumeLayout(false);
            this.userBalanceFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).EndInit();
            this.userFlowLayoutPanel.ResumeLayout(false);
            this.userFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminCommentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCommentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentToUserMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashoutAmountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBalanceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalWithdrawalsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableToWithdrawLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminCommentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCommentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentToUserLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meansGroupControl)).EndInit();
            this.meansGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meansGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meansGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentMeansRepositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.withdrawalRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distributePanelControl)).EndInit();
            this.distributePanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitExceededPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitExceededPanelControl)).EndInit();
            this.limitExceededPanelControl.ResumeLayout(false);
            this.limitExceededPanelControl.PerformLayout();
            this.warningFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.GroupControl cashoutGroupControl;
        private DevExpress.XtraEditors.GroupControl meansGroupControl;
        private DevExpress.XtraGrid.GridControl meansGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView meansGridView;
        private DevExpress.XtraGrid.Columns.GridColumn paymentSystemGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn statusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn paymentMeansGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn withdrawalGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn currencyGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit withdrawalRepositoryItemTextEdit;
        private DevExpress.XtraEditors.PanelControl distributePanelControl;
        private DevExpress.XtraGrid.Columns.GridColumn orderAmountGridColumn;
        private DevExpress.XtraLayout.LayoutControl cashoutInfoLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.MemoEdit userCommentMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem userCommentLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl cashoutAmountLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem cashoutAmountLayoutControlItem;
        private DevExpress.XtraGrid.Columns.GridColumn depositsGridColumn;
        private DevExpress.XtraEditors.LabelControl warningLabelControl;
        private DevExpress.XtraEditors.MemoEdit adminCommentMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem adminCommentLayoutControlItem;
        private FlowLayoutPanel userFlowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl userLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem userLayoutControlItem;
        private FlowLayoutPanel userBalanceFlowLayoutPanel;
        private DevExpress.XtraLayout.LayoutControlItem userBalanceLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl cashLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit walletComboBoxEdit;
        private FlowLayoutPanel totalWithdrawalsFlowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl totalWithdrawalsLabelControl;
        private DevExpress.XtraEditors.LabelControl depositsLabelControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit paymentMeansRepositoryItemHyperLinkEdit;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.PictureEdit playerStatusPictureEdit;
        private DevExpress.XtraLayout.LayoutControlItem depositsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem totalWithdrawalsLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl availableToWithdrawLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem availableToWithdrawLayoutControlItem;
        private FlowLayoutPanel taxFlowLayoutPanel;
        private DevExpress.XtraLayout.LayoutControlItem taxLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit taxTextEdit;
        private DevExpress.XtraEditors.LabelControl taxLabelControl;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private DevExpress.XtraEditors.MemoEdit commentToUserMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem commentToUserLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup commentLayoutControlGroup;
        private System.Windows.Forms.Integration.ElementHost playerAttributesElementHost;
        private PlayerAttributesFieldView playerAttributesFieldView;
        private DevExpress.XtraEditors.PictureEdit limitExceededPictureEdit;
        private DevExpress.XtraEditors.LabelControl limitExceededLabelControl;
        private DevExpress.XtraEditors.PanelControl limitExceededPanelControl;
        private FlowLayoutPanel warningFlowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl undistributedAmountLabelControl;
    }
}
