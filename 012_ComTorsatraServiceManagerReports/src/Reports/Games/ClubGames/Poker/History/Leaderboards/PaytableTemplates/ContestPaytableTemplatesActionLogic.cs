/*
 * Drives a template list through the shared bean. The constructor fills the bean's Add, Edit and
 * Delete delegates with this class's methods. Loading stores the templates in the bean, keyed by
 * Guid, only on success, and then reports the status through OnLoad. Add and Edit open the form
 * and wire its save result to OnAdd or OnEdit. Delete asks for confirmation, sends the request and
 * reports the result through OnDelete.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates{
internal class ContestPaytableTemplatesActionLogic{
private readonly ContestPaytableTemplatesBean bean;
private readonly IServer server;

public ContestPaytableTemplatesActionLogic(ContestPaytableTemplatesBean bean,IServer server){
this.server=server;
this.bean=bean;
bean.Add=Add;
bean.Edit=Edit;
bean.Delete=Delete;
}

public void Call(){
SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CONTEST_PAYOUT_TEMPLATES,server,typeof(ContestPaytableTemplate),LoadCompleted);
}

public void Call(BLBaseGUID templateId){
// The id stays in the bean for whoever handles the OnLoad callback after the reload.
bean.PaytableTemplateId=templateId;
Call();
}

private void LoadCompleted(object sender,AsyncCallEventArgs eventArgs){
if(eventArgs.IsLoaded){
// A failed load keeps the previous dictionary. ToDictionary throws if two templates share a Guid.
bean.PayTableTemplates=eventArgs.Objects.Cast<ContestPaytableTemplate>().ToDictionary(paytableTemplate => paytableTemplate.Guid);
}
bean.OnLoad?.Invoke(eventArgs.IsLoaded);
}

private void Edit(ContestPaytableTemplate template){
var view=new ContestPaytableTemplateForm();
var service=new ContestPaytableTemplateService(template,server);
var presenter=new ContestPaytableTemplatePresenter(view,service);
service.OnSaveCompleted+=bean.OnEdit;
presenter.Show();
}

private void Add(){
var view=new ContestPaytableTemplateForm();
var service=new ContestPaytableTemplateService(server);
var presenter=new ContestPaytableTemplatePresenter(view,service);
service.OnSaveCompleted+=bean.OnAdd;
presenter.Show();
}

private void Delete(BLBaseGUID templateId){
// Only a No answer stops the delete; no request is sent then and OnDelete is not raised.
if(MessageHelper.ShowQuestionMessage(Resources.Q_DELETE_PAYTABLE_TEMPLATE)==DialogResult.No){
return;
}
SimplifiedServiceCall.AsyncCall(MethodIdCM.DELETE_CONTEST_PAYOUT_TEMPLATE,server,new object[]{templateId},DeleteCompleted);
}

private void DeleteCompleted(object sender,AsyncCallEventArgs eventArgs){
bean.OnDelete?.Invoke(eventArgs.IsLoaded);
}
}
}
