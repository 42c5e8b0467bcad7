/*
 * Acts as the view for the contest paytable template presenter, exposing the paytable name and the
 * two prize-range editors (by place and by points) through view properties. Save starts disabled
 * and is turned on only by the presenter, when either editor reports prizes. Each editor's change
 * event also bolds its tab header. A click on Save checks the name rule, disables the button and
 * calls presenter.Save, so SetPresenter must run first. OnSaveCompleted then closes the form on
 * success or re-enables Save.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates{
internal partial class ContestPaytableTemplateForm:BaseForm,IContestPaytableTemplateView{
private ContestPaytableTemplatePresenter presenter;

public ContestPaytableTemplateForm(){
InitializeComponent();
validationProvider.SetValidationRule(nameTextEdit,new TrimmedStringRequiredValidationRule());
prizeByPlacesControl.OnBonusSettingsChanged+=OnPrizeByPlacesChanged;
prizeByPointsControl.OnBonusSettingsChanged+=OnPrizesByPointsChanged;
SaveEnabled=false;
}

public string PaytableName{
get{
return nameTextEdit.Text;
}

set{
nameTextEdit.Text=value;
}
}

public IPrizeForRangeView PrizeForPlacesView{
get{
return prizeByPlacesControl;
}
}

public IPrizeForRangeView PrizeForPointsView{
get{
return prizeByPointsControl;
}
}

public bool SaveEnabled{
set{
saveButton.Enabled=value;
}
}

public void SetPresenter(ContestPaytableTemplatePresenter presenter){
this.presenter=presenter;
}

public void SetCaption(string caption){
Text=caption;
}

public void SelectPointsTabPage(){
tabControl.SelectedTabPage=prizeByPointsTabPage;
}

public void SetReadOnly(){
// This overwrites the caption set through SetCaption, so it must run after the presenter is
// constructed.
Text="View contest paytable";
nameTextEdit.Properties.ReadOnly=true;
PrizeForPlacesView.SetReadOnly();
PrizeForPointsView.SetReadOnly();
saveButton.Visible=false;
cancelButton.Text="Close";
}

private void OnPrizeByPlacesChanged(bool hasPrizes){
OnPrizesChanged(prizeByPlaceTabPage,hasPrizes);
}

private void OnPrizesByPointsChanged(bool hasPrizes){
OnPrizesChanged(prizeByPointsTabPage,hasPrizes);
}

private static void OnPrizesChanged(DevExpress.XtraTab.XtraTabPage page,bool hasPrizes){
// A bold tab header marks the page that currently holds prizes, so both pages can be checked
// without switching tabs.
page.Appearance.Header.FontStyleDelta=hasPrizes ? FontStyle.Bold : FontStyle.Regular;
}

private void saveButton_Click(object sender,EventArgs e){
// Stops on a failed name rule (set in the constructor), leaving the button enabled and nothing
// sent.
if(!validationProvider.Validate()){
return;
}
// Disabled so a second click cannot start another save while one is running; OnSaveCompleted turns
// it back on if the save fails.
SaveEnabled=false;
presenter.Save();
}

private void cancelButton_Click(object sender,EventArgs e){
Close();
}

public void OnSaveCompleted(bool isLoaded){
// Invoke runs the body on the form's UI thread, so this works when the save result arrives on
// another thread.
Invoke(new MethodInvoker(() =>{
if(isLoaded){
Close();
return;
}
SaveEnabled=true;
}));
}

void IContestPaytableTemplateView.Show(){
Show();
}
}
}
