namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates{
internal partial class ContestPaytableTemplateForm{
/// <summary>
/// Required designer variable.
/// </summary>
private System.ComponentModel.IContainer components = null;

/// <summary>
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing){
if(disposing && (components != null)){
components.Dispose();
}
base.Dispose(disposing);
}

#region Windows Form Designer generated code

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent(){
this.components=new System.ComponentModel.Container();
this.nameTextEdit=new DevExpress.XtraEditors.TextEdit();
this.saveButton=new DevExpress.XtraEditors.SimpleButton();
this.cancelButton=new DevExpress.XtraEditors.SimpleButton();
this.prizeByPlacesControl=new Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates.PrizeForRangeControl();
this.tabControl=new DevExpress.XtraTab.XtraTabControl();
this.prizeByPlaceTabPage=new DevExpress.XtraTab.XtraTabPage();
this.prizeByPointsTabPage=new DevExpress.XtraTab.XtraTabPage();
this.prizeByPointsControl=new Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates.PrizeForRangeControl();
this.labelControl=new DevExpress.XtraEditors.LabelControl();
this.panelControl=new DevExpress.XtraEditors.PanelControl();
this.validationProvider=new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
this.tabControl.SuspendLayout();
this.prizeByPlaceTabPage.SuspendLayout();
this.prizeByPointsTabPage.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
this.panelControl.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
this.SuspendLayout();
// 
// nameTextEdit
// 
this.nameTextEdit.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
|System.Windows.Forms.AnchorStyles.Right)));
this.nameTextEdit.Location=new System.Drawing.Point(86,5);
this.nameTextEdit.Name="nameTextEdit";
this.nameTextEdit.Size=new System.Drawing.Size(238,20);
this.nameTextEdit.TabIndex=0;
// 
// saveButton
// 
this.saveButton.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
this.saveButton.Location=new System.Drawing.Point(185,376);
this.saveButton.Name="saveButton";
this.saveButton.Size=new System.Drawing.Size(75,23);
this.saveButton.TabIndex=2;
this.saveButton.Text="Save";
this.saveButton.Click+=new System.EventHandler(this.saveButton_Click);
// 
// cancelButton
// 
this.cancelButton.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
this.cancelButton.Location=new System.Drawing.Point(266,376);
this.cancelButton.Name="cancelButton";
this.cancelButton.Size=new System.Drawing.Size(75,23);
this.cancelButton.TabIndex=3;
this.cancelButton.Text="Cancel";
this.cancelButton.Click+=new System.EventHandler(this.cancelButton_Click);
// 
// prizeByPlacesControl
// 
this.prizeByPlacesControl.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)
|System.Windows.Forms.AnchorStyles.Left)
|System.Windows.Forms.AnchorStyles.Right)));
this.prizeByPlacesControl.Location=new System.Drawing.Point(3,3);
this.prizeByPlacesControl.Name="prizeByPlacesControl";
this.prizeByPlacesControl.OnBonusSettingsChanged=null;
this.prizeByPlacesControl.Size=new System.Drawing.Size(307,288);
this.prizeByPlacesControl.TabIndex=6;
// 
// tabControl
// 
this.tabControl.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)
|System.Windows.Forms.AnchorStyles.Left)
|System.Windows.Forms.AnchorStyles.Right)));
this.tabControl.Location=new System.Drawing.Point(5,31);
this.tabControl.Name="tabControl";
this.tabControl.SelectedTabPage=this.prizeByPlaceTabPage;
this.tabControl.Size=new System.Drawing.Size(319,322);
this.tabControl.TabIndex=7;
this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.prizeByPlaceTabPage,
        this.prizeByPointsTabPage});
// 
// prizeByPlaceTabPage
// 
this.prizeByPlaceTabPage.Controls.Add(this.prizeByPlacesControl);
this.prizeByPlaceTabPage.Name="prizeByPlaceTabPage";
this.prizeByPlaceTabPage.Size=new System.Drawing.Size(313,294);
this.prizeByPlaceTabPage.Text="Prize by place";
// 
// prizeByPointsTabPage
// 
this.prizeByPointsTabPage.Controls.Add(this.prizeByPointsControl);
this.prizeByPointsTabPage.Name="prizeByPointsTabPage";
this.prizeByPointsTabPage.Size=new System.Drawing.Size(313,294);
this.prizeByPointsTabPage.Text="Prize by LBP";
// 
// prizeByPointsControl
// 
this.prizeByPointsControl.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)
|System.Windows.Forms.AnchorStyles.Left)
|System.Windows.Forms.AnchorStyles.Right)));
this.prizeByPointsControl.Location=new System.Drawing.Point(3,3);
this.prizeByPointsControl.Name="prizeByPointsControl";
this.prizeByPointsControl.OnBonusSettingsChanged=null;
this.prizeByPointsControl.Size=new System.Drawing.Size(307,288);
this.prizeByPointsControl.TabIndex=7;
// 
// labelControl
// 
this.labelControl.Location=new System.Drawing.Point(5,8);
this.labelControl.Name="labelControl";
this.labelControl.Size=new System.Drawing.Size(75,13);
this.labelControl.TabIndex=8;
this.labelControl.Text="Paytable name:";
// 
// panelControl
// 
this.panelControl.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)
|System.Windows.Forms.AnchorStyles.Left)
|System.Windows.Forms.AnchorStyles.Right)));
this.panelControl.Controls.Add(this.labelControl);
this.panelControl.Controls.Add(this.nameTextEdit);
this.panelControl.Controls.Add(this.tabControl);
this.panelControl.Location=new System.Drawing.Point(12,12);
this.panelControl.Name="panelControl";
this.panelControl.Size=new System.Drawing.Size(329,358);
this.panelControl.TabIndex=9;
// 
// ContestPaytableTemplateForm
// 
this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize=new System.Drawing.Size(353,411);
this.Controls.Add(this.panelControl);
this.Controls.Add(this.cancelButton);
this.Controls.Add(this.saveButton);
this.MaximizeBox=false;
this.MinimumSize=new System.Drawing.Size(369,450);
this.Name="LeaderboardPaytableTemplateForm";
this.ShowIcon=false;
this.Text="LeaderboardPaytableTemplateForm";
((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
this.tabControl.ResumeLayout(false);
this.prizeByPlaceTabPage.ResumeLayout(false);
this.prizeByPointsTabPage.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
this.panelControl.ResumeLayout(false);
this.panelControl.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
this.ResumeLayout(false);

}

#endregion

private DevExpress.XtraEditors.TextEdit nameTextEdit;
private DevExpress.XtraEditors.SimpleButton saveButton;
private DevExpress.XtraEditors.SimpleButton cancelButton;
private PrizeForRangeControl prizeByPlacesControl;
private DevExpress.XtraTab.XtraTabControl tabControl;
private DevExpress.XtraTab.XtraTabPage prizeByPlaceTabPage;
private DevExpress.XtraTab.XtraTabPage prizeByPointsTabPage;
private PrizeForRangeControl prizeByPointsControl;
private DevExpress.XtraEditors.LabelControl labelControl;
private DevExpress.XtraEditors.PanelControl panelControl;
private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
}
}
