namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
    partial class RemoteActivityForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.TextEdit houseRevenueTextEdit;
        private DevExpress.XtraEditors.TextEdit winTextEdit;
        private DevExpress.XtraEditors.TextEdit bonusBetTextEdit;
        private DevExpress.XtraEditors.TextEdit betTextEdit;
        private DevExpress.XtraEditors.TextEdit amountTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit activityComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem activityLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem amountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem houseRevenueLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem betLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem bonusBetLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem winLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.MemoEdit commentMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem commentLayoutControlItem;
        private DevExpress.XtraEditors.ComboBoxEdit remoteSystemComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem remoteSystemLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup clubGamesSettingsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup casinoGamesSettingsLayoutControlGroup;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.ComboBoxEdit walletComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem playersWalletLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl amountWalletLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem amountWalletLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl houseRevenueWalletLabelControl;
        private DevExpress.XtraEditors.LabelControl winWalletLabelControl;
        private DevExpress.XtraEditors.LabelControl bonusBetWalletLabelControl;
        private DevExpress.XtraEditors.LabelControl betWalletLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem betWalletLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem bonusBetWalletLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem winWalletLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem houseRevenueWalletLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup amountLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup houseRevenueLayoutControlGroup;
        private DevExpress.XtraEditors.PopupContainerEdit playerLoginPopupContainerEdit;
        private DevExpress.XtraLayout.LayoutControlItem playerLoginLayoutControlItem;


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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.houseRevenueWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.winWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.bonusBetWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.betWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.amountWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.walletComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.remoteSystemComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.houseRevenueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.winTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.bonusBetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.betTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.amountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.activityComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.activityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.remoteSystemLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.clubGamesSettingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.casinoGamesSettingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.betLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bonusBetLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.winLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.betWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bonusBetWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.winWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.houseRevenueLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.houseRevenueLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.houseRevenueWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.playersWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.amountLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.amountWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.amountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.playerLoginPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.playerLoginLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteSystemComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.betTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteSystemLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clubGamesSettingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.casinoGamesSettingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.betLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.betWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playersWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerLoginPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerLoginLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.layoutControl.Controls.Add(this.playerLoginPopupContainerEdit);
            this.layoutControl.Controls.Add(this.houseRevenueWalletLabelControl);
            this.layoutControl.Controls.Add(this.winWalletLabelControl);
            this.layoutControl.Controls.Add(this.bonusBetWalletLabelControl);
            this.layoutControl.Controls.Add(this.betWalletLabelControl);
            this.layoutControl.Controls.Add(this.amountWalletLabelControl);
            this.layoutControl.Controls.Add(this.walletComboBoxEdit);
            this.layoutControl.Controls.Add(this.remoteSystemComboBoxEdit);
            this.layoutControl.Controls.Add(this.commentMemoEdit);
            this.layoutControl.Controls.Add(this.houseRevenueTextEdit);
            this.layoutControl.Controls.Add(this.winTextEdit);
            this.layoutControl.Controls.Add(this.bonusBetTextEdit);
            this.layoutControl.Controls.Add(this.betTextEdit);
            this.layoutControl.Controls.Add(this.amountTextEdit);
            this.layoutControl.Controls.Add(this.activityComboBoxEdit);
            this.layoutControl.Location = new System.Drawing.Point(-1, 1);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(445, 307);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // houseRevenueWalletLabelControl
            // 
            this.houseRevenueWalletLabelControl.Location = new System.Drawing.Point(386, 204);
            this.houseRevenueWalletLabelControl.Name = "houseRevenueWalletLabelControl";
            this.houseRevenueWalletLabelControl.Size = new System.Drawing.Size(47, 20);
            this.houseRevenueWalletLabelControl.StyleController = this.layoutControl;
            this.houseRevenueWalletLabelControl.TabIndex = 15;
            this.houseRevenueWalletLabelControl.Text = "wallet";
            // 
            // winWalletLabelControl
            // 
            this.winWalletLabelControl.Location = new System.Drawing.Point(386, 180);
            this.winWalletLabelControl.Name = "winWalletLabelControl";
            this.winWalletLabelControl.Size = new System.Drawing.Size(47, 20);
            this.winWalletLabelControl.StyleController = this.layoutControl;
            this.winWalletLabelControl.TabIndex = 13;
            this.winWalletLabelControl.Text = "wallet";
            // 
            // bonusBetWalletLabelControl
            // 
            this.bonusBetWalletLabelControl.Location = new System.Drawing.Point(386, 156);
            this.bonusBetWalletLabelControl.Name = "bonusBetWalletLabelControl";
            this.bonusBetWalletLabelControl.Size = new System.Drawing.Size(47, 20);
            this.bonusBetWalletLabelControl.StyleController = this.layoutControl;
            this.bonusBetWalletLabelControl.TabIndex = 11;
            this.bonusBetWalletLabelControl.Text = "wallet";
            // 
            // betWalletLabelControl
            // 
            this.betWalletLabelControl.Location = new System.Drawing.Point(386, 132);
            this.betWalletLabelControl.Name = "betWalletLabelControl";
            this.betWalletLabelControl.Size = new System.Drawing.Size(47, 20);
            this.betWalletLabelControl.StyleController = this.layoutControl;
            this.betWalletLabelControl.TabIndex = 9;
            this.betWalletLabelControl.Text = "wallet";
            // 
            // amountWalletLabelControl
            // 
            this.amountWalletLabelControl.Location = new System.Drawing.Point(386, 108);
            this.amountWalletLabelControl.Name = "amountWalletLabelControl";
            this.amountWalletLabelControl.Size = new System.Drawing.Size(47, 20);
            this.amountWalletLabelControl.StyleController = this.layoutControl;
            this.amountWalletLabelControl.TabIndex = 7;
            this.amountWalletLabelControl.Text = "wallet";
            // 
            // walletComboBoxEdit
            // 
            this.walletComboBoxEdit.Location = new System.Drawing.Point(95, 84);
            this.walletComboBoxEdit.Name = "walletComboBoxEdit";
            this.walletComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.walletComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.walletComboBoxEdit.Size = new System.Drawing.Size(338, 20);
            this.walletComboBoxEdit.StyleController = this.layoutControl;
            this.walletComboBoxEdit.TabIndex = 5;
            this.walletComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.walletComboBoxEdit_SelectedIndexChanged);
            // 
            // remoteSystemComboBoxEdit
            // 
            this.remoteSystemComboBoxEdit.Location = new System.Drawing.Point(95, 12);
            this.remoteSystemComboBoxEdit.Name = "remoteSystemComboBoxEdit";
            this.remoteSystemComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.remoteSystemComboBoxEdit.Properties.Sorted = true;
            this.remoteSystemComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.remoteSystemComboBoxEdit.Size = new System.Drawing.Size(338, 20);
            this.remoteSystemComboBoxEdit.StyleController = this.layoutControl;
            this.remoteSystemComboBoxEdit.TabIndex = 0;
            this.remoteSystemComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.remoteSystemComboBoxEdit_SelectedValueChanged);
            // 
            // commentMemoEdit
            // 
            this.commentMemoEdit.Location = new System.Drawing.Point(95, 228);
            this.commentMemoEdit.MinimumSize = new System.Drawing.Size(328, 67);
            this.commentMemoEdit.Name = "commentMemoEdit";
            this.commentMemoEdit.Size = new System.Drawing.Size(338, 67);
            this.commentMemoEdit.StyleController = this.layoutControl;
            this.commentMemoEdit.TabIndex = 16;
            // 
            // houseRevenueTextEdit
            // 
            this.houseRevenueTextEdit.Location = new System.Drawing.Point(95, 204);
            this.houseRevenueTextEdit.Name = "houseRevenueTextEdit";
            this.houseRevenueTextEdit.Size = new System.Drawing.Size(287, 20);
            this.houseRevenueTextEdit.StyleController = this.layoutControl;
            this.houseRevenueTextEdit.TabIndex = 14;
            // 
            // winTextEdit
            // 
            this.winTextEdit.Location = new System.Drawing.Point(95, 180);
            this.winTextEdit.Name = "winTextEdit";
            this.winTextEdit.Size = new System.Drawing.Size(287, 20);
            this.winTextEdit.StyleController = this.layoutControl;
            this.winTextEdit.TabIndex = 12;
            // 
            // bonusBetTextEdit
            // 
            this.bonusBetTextEdit.Location = new System.Drawing.Point(95, 156);
            this.bonusBetTextEdit.Name = "bonusBetTextEdit";
            this.bonusBetTextEdit.Size = new System.Drawing.Size(287, 20);
            this.bonusBetTextEdit.StyleController = this.layoutControl;
            this.bonusBetTextEdit.TabIndex = 10;
            // 
            // betTextEdit
            // 
            this.betTextEdit.EditValue = "";
            this.betTextEdit.Location = new System.Drawing.Point(95, 132);
            this.betTextEdit.Name = "betTextEdit";
            this.betTextEdit.Size = new System.Drawing.Size(287, 20);
            this.betTextEdit.StyleController = this.layoutControl;
            this.betTextEdit.TabIndex = 8;
            // 
            // amountTextEdit
            // 
            this.amountTextEdit.Location = new System.Drawing.Point(95, 108);
            this.amountTextEdit.Name = "amountTextEdit";
            this.amountTextEdit.Size = new System.Drawing.Size(287, 20);
            this.amountTextEdit.StyleController = this.layoutControl;
            this.amountTextEdit.TabIndex = 6;
            this.amountTextEdit.Validated += new System.EventHandler(this.amountTextEdit_Validated);
            // 
            // activityComboBoxEdit
            // 
            this.activityComboBoxEdit.Location = new System.Drawing.Point(95, 60);
            this.activityComboBoxEdit.Name = "activityComboBoxEdit";
            this.activityComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.activityComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.activityComboBoxEdit.Size = new System.Drawing.Size(338, 20);
            this.activityComboBoxEdit.StyleController = this.layoutControl;
            this.activityComboBoxEdit.TabIndex = 4;
            this.activityComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.activityComboBoxEdit_SelectedValueChanged);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.activityLayoutControlItem,
            this.commentLayoutControlItem,
            this.remoteSystemLayoutControlItem,
            this.clubGamesSettingsLayoutControlGroup,
            this.playersWalletLayoutControlItem,
            this.amountLayoutControlGroup,
            this.playerLoginLayoutControlItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(445, 307);
            this.layoutControlGroup.TextVisible = false;
            // 
            // activityLayoutControlItem
            // 
            this.activityLayoutControlItem.Control = this.activityComboBoxEdit;
            this.activityLayoutControlItem.CustomizationFormText = "Activity:";
            this.activityLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.activityLayoutControlItem.Name = "activityLayoutControlItem";
            this.activityLayoutControlItem.Size = new System.Drawing.Size(425, 24);
            this.activityLayoutControlItem.Text = "Activity:";
            this.activityLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // commentLayoutControlItem
            // 
            this.commentLayoutControlItem.Control = this.commentMemoEdit;
            this.commentLayoutControlItem.CustomizationFormText = "Comment";
            this.commentLayoutControlItem.Location = new System.Drawing.Point(0, 216);
            this.commentLayoutControlItem.Name = "commentLayoutControlItem";
            this.commentLayoutControlItem.Size = new System.Drawing.Size(425, 71);
            this.commentLayoutControlItem.Text = "Comment:";
            this.commentLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // remoteSystemLayoutControlItem
            // 
            this.remoteSystemLayoutControlItem.Control = this.remoteSystemComboBoxEdit;
            this.remoteSystemLayoutControlItem.CustomizationFormText = "Remote System:";
            this.remoteSystemLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.remoteSystemLayoutControlItem.Name = "remoteSystemLayoutControlItem";
            this.remoteSystemLayoutControlItem.Size = new System.Drawing.Size(425, 24);
            this.remoteSystemLayoutControlItem.Text = "Remote System:";
            this.remoteSystemLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // clubGamesSettingsLayoutControlGroup
            // 
            this.clubGamesSettingsLayoutControlGroup.CustomizationFormText = "clubGamesSettingsLayoutControlGroup";
            this.clubGamesSettingsLayoutControlGroup.GroupBordersVisible = false;
            this.clubGamesSettingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.casinoGamesSettingsLayoutControlGroup,
            this.houseRevenueLayoutControlGroup});
            this.clubGamesSettingsLayoutControlGroup.Location = new System.Drawing.Point(0, 120);
            this.clubGamesSettingsLayoutControlGroup.Name = "clubGamesSettingsLayoutControlGroup";
            this.clubGamesSettingsLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 9, 9, 9);
            this.clubGamesSettingsLayoutControlGroup.Size = new System.Drawing.Size(425, 96);
            this.clubGamesSettingsLayoutControlGroup.TextVisible = false;
            // 
            // casinoGamesSettingsLayoutControlGroup
            // 
            this.casinoGamesSettingsLayoutControlGroup.CustomizationFormText = "casinoGamesSettingsLayoutControlGroup";
            this.casinoGamesSettingsLayoutControlGroup.GroupBordersVisible = false;
            this.casinoGamesSettingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.betLayoutControlItem,
            this.bonusBetLayoutControlItem,
            this.winLayoutControlItem,
            this.betWalletLayoutControlItem,
            this.bonusBetWalletLayoutControlItem,
            this.winWalletLayoutControlItem});
            this.casinoGamesSettingsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.casinoGamesSettingsLayoutControlGroup.Name = "casinoGamesSettingsLayoutControlGroup";
            this.casinoGamesSettingsLayoutControlGroup.Size = new System.Drawing.Size(425, 72);
            // 
            // betLayoutControlItem
            // 
            this.betLayoutControlItem.Control = this.betTextEdit;
            this.betLayoutControlItem.CustomizationFormText = "Bet";
            this.betLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.betLayoutControlItem.Name = "betLayoutControlItem";
            this.betLayoutControlItem.Size = new System.Drawing.Size(374, 24);
            this.betLayoutControlItem.Text = "Bet:";
            this.betLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // bonusBetLayoutControlItem
            // 
            this.bonusBetLayoutControlItem.Control = this.bonusBetTextEdit;
            this.bonusBetLayoutControlItem.CustomizationFormText = "Bonus Bet";
            this.bonusBetLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.bonusBetLayoutControlItem.Name = "bonusBetLayoutControlItem";
            this.bonusBetLayoutControlItem.Size = new System.Drawing.Size(374, 24);
            this.bonusBetLayoutControlItem.Text = "Bonus Bet:";
            this.bonusBetLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // winLayoutControlItem
            // 
            this.winLayoutControlItem.Control = this.winTextEdit;
            this.winLayoutControlItem.CustomizationFormText = "Win";
            this.winLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.winLayoutControlItem.Name = "winLayoutControlItem";
            this.winLayoutControlItem.Size = new System.Drawing.Size(374, 24);
            this.winLayoutControlItem.Text = "Win:";
            this.winLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // betWalletLayoutControlItem
            // 
            this.betWalletLayoutControlItem.Control = this.betWalletLabelControl;
            this.betWalletLayoutControlItem.CustomizationFormText = "betWalletLayoutControlItem";
            this.betWalletLayoutControlItem.Location = new System.Drawing.Point(374, 0);
            this.betWalletLayoutControlItem.MaxSize = new System.Drawing.Size(51, 24);
            this.betWalletLayoutControlItem.MinSize = new System.Drawing.Size(51, 24);
            this.betWalletLayoutControlItem.Name = "betWalletLayoutControlItem";
            this.betWalletLayoutControlItem.Size = new System.Drawing.Size(51, 24);
            this.betWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.betWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.betWalletLayoutControlItem.TextVisible = false;
            // 
            // bonusBetWalletLayoutControlItem
            // 
            this.bonusBetWalletLayoutControlItem.Control = this.bonusBetWalletLabelControl;
            this.bonusBetWalletLayoutControlItem.CustomizationFormText = "layoutControlItem3";
            this.bonusBetWalletLayoutControlItem.Location = new System.Drawing.Point(374, 24);
            this.bonusBetWalletLayoutControlItem.MaxSize = new System.Drawing.Size(51, 24);
            this.bonusBetWalletLayoutControlItem.MinSize = new System.Drawing.Size(51, 24);
            this.bonusBetWalletLayoutControlItem.Name = "bonusBetWalletLayoutControlItem";
            this.bonusBetWalletLayoutControlItem.Size = new System.Drawing.Size(51, 24);
            this.bonusBetWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.bonusBetWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.bonusBetWalletLayoutControlItem.TextVisible = false;
            // 
            // winWalletLayoutControlItem
            // 
            this.winWalletLayoutControlItem.Control = this.winWalletLabelControl;
            this.winWalletLayoutControlItem.CustomizationFormText = "winWalletLayoutControlItem";
            this.winWalletLayoutControlItem.Location = new System.Drawing.Point(374, 48);
            this.winWalletLayoutControlItem.MaxSize = new System.Drawing.Size(51, 24);
            this.winWalletLayoutControlItem.MinSize = new System.Drawing.Size(51, 24);
            this.winWalletLayoutControlItem.Name = "winWalletLayoutControlItem";
            this.winWalletLayoutControlItem.Size = new System.Drawing.Size(51, 24);
            this.winWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.winWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.winWalletLayoutControlItem.TextVisible = false;
            // 
            // houseRevenueLayoutControlGroup
            // 
            this.houseRevenueLayoutControlGroup.CustomizationFormText = "houseRevenueLayoutControlGroup";
            this.houseRevenueLayoutControlGroup.GroupBordersVisible = false;
            this.houseRevenueLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.houseRevenueLayoutControlItem,
            this.houseRevenueWalletLayoutControlItem});
            this.houseRevenueLayoutControlGroup.Location = new System.Drawing.Point(0, 72);
            this.houseRevenueLayoutControlGroup.Name = "houseRevenueLayoutControlGroup";
            this.houseRevenueLayoutControlGroup.Size = new System.Drawing.Size(425, 24);
            // 
            // houseRevenueLayoutControlItem
            // 
            this.houseRevenueLayoutControlItem.Control = this.houseRevenueTextEdit;
            this.houseRevenueLayoutControlItem.CustomizationFormText = "House Revenue";
            this.houseRevenueLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.houseRevenueLayoutControlItem.Name = "houseRevenueLayoutControlItem";
            this.houseRevenueLayoutControlItem.Size = new System.Drawing.Size(374, 24);
            this.houseRevenueLayoutControlItem.Text = "House Revenue:";
            this.houseRevenueLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // houseRevenueWalletLayoutControlItem
            // 
            this.houseRevenueWalletLayoutControlItem.Control = this.houseRevenueWalletLabelControl;
            this.houseRevenueWalletLayoutControlItem.CustomizationFormText = "houseRevenueWalletLayoutControlItem";
            this.houseRevenueWalletLayoutControlItem.Location = new System.Drawing.Point(374, 0);
            this.houseRevenueWalletLayoutControlItem.MaxSize = new System.Drawing.Size(51, 24);
            this.houseRevenueWalletLayoutControlItem.MinSize = new System.Drawing.Size(51, 24);
            this.houseRevenueWalletLayoutControlItem.Name = "houseRevenueWalletLayoutControlItem";
            this.houseRevenueWalletLayoutControlItem.Size = new System.Drawing.Size(51, 24);
            this.houseRevenueWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.houseRevenueWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.houseRevenueWalletLayoutControlItem.TextVisible = false;
            // 
            // playersWalletLayoutControlItem
            // 
            this.playersWalletLayoutControlItem.Control = this.walletComboBoxEdit;
            this.playersWalletLayoutControlItem.CustomizationFormText = "Player\'s Wallet:";
            this.playersWalletLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.playersWalletLayoutControlItem.Name = "playersWalletLayoutControlItem";
            this.playersWalletLayoutControlItem.Size = new System.Drawing.Size(425, 24);
            this.playersWalletLayoutControlItem.Text = "Player\'s Wallet:";
            this.playersWalletLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // amountLayoutControlGroup
            // 
            this.amountLayoutControlGroup.CustomizationFormText = "amountLayoutControlGroup";
            this.amountLayoutControlGroup.GroupBordersVisible = false;
            this.amountLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.amountWalletLayoutControlItem,
            this.amountLayoutControlItem});
            this.amountLayoutControlGroup.Location = new System.Drawing.Point(0, 96);
            this.amountLayoutControlGroup.Name = "amountLayoutControlGroup";
            this.amountLayoutControlGroup.Size = new System.Drawing.Size(425, 24);
            // 
            // amountWalletLayoutControlItem
            // 
            this.amountWalletLayoutControlItem.Control = this.amountWalletLabelControl;
            this.amountWalletLayoutControlItem.CustomizationFormText = "amountWalletLayoutControlItem";
            this.amountWalletLayoutControlItem.Location = new System.Drawing.Point(374, 0);
            this.amountWalletLayoutControlItem.MaxSize = new System.Drawing.Size(51, 24);
            this.amountWalletLayoutControlItem.MinSize = new System.Drawing.Size(51, 24);
            this.amountWalletLayoutControlItem.Name = "amountWalletLayoutControlItem";
            this.amountWalletLayoutControlItem.Size = new System.Drawing.Size(51, 24);
            this.amountWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.amountWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.amountWalletLayoutControlItem.TextVisible = false;
            // 
            // amountLayoutControlItem
            // 
            this.amountLayoutControlItem.Control = this.amountTextEdit;
            this.amountLayoutControlItem.CustomizationFormText = "Amount:";
            this.amountLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.amountLayoutControlItem.Name = "amountLayoutControlItem";
            this.amountLayoutControlItem.Size = new System.Drawing.Size(374, 24);
            this.amountLayoutControlItem.Text = "Amount:";
            this.amountLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.saveButton.Location = new System.Drawing.Point(276, 307);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.cancelButton.Location = new System.Drawing.Point(357, 307);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            // 
            // playerLoginPopupContainerEdit
            // 
            this.playerLoginPopupContainerEdit.Location = new System.Drawing.Point(95, 36);
            this.playerLoginPopupContainerEdit.Name = "playerLoginPopupContainerEdit";
            this.playerLoginPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.playerLoginPopupContainerEdit.Size = new System.Drawing.Size(338, 20);
            this.playerLoginPopupContainerEdit.StyleController = this.layoutControl;
            this.playerLoginPopupContainerEdit.TabIndex = 18;
            // 
            // playerLoginLayoutControlItem
            // 
            this.playerLoginLayoutControlItem.Control = this.playerLoginPopupContainerEdit;
            this.playerLoginLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.playerLoginLayoutControlItem.Name = "playerLoginLayoutControlItem";
            this.playerLoginLayoutControlItem.Size = new System.Drawing.Size(425, 24);
            this.playerLoginLayoutControlItem.Text = "Player Login:";
            this.playerLoginLayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // RemoteActivityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 342);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.layoutControl);
            this.Name = "RemoteActivityForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "RemoteActivityForm";
            this.Load += new System.EventHandler(this.ReportActivityForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteSystemComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.betTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteSystemLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clubGamesSettingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.casinoGamesSettingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.betLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.betWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playersWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerLoginPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerLoginLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
