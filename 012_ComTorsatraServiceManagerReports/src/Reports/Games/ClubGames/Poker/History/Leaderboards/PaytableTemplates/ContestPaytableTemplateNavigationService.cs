/*
 * Builds and opens the paytable template form in add, edit or view mode, creating a new form,
 * service and presenter on every call. Add uses a service that holds only the server, Edit wraps
 * an existing template, and both hook the caller's action to the service's save result. View
 * subscribes nothing.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates{
internal class ContestPaytableTemplateNavigationService{
private readonly IServer server;

public ContestPaytableTemplateNavigationService(IServer server){
this.server=server;
}

public void Add(System.Action<bool,ContestPaytableTemplate> action){
var view=new ContestPaytableTemplateForm();
var service=new ContestPaytableTemplateService(server);
var presenter=new ContestPaytableTemplatePresenter(view,service);
service.OnSaveCompleted+=action;
presenter.Show();
}

public void Edit(ContestPaytableTemplate template,System.Action<bool,ContestPaytableTemplate> action){
var view=new ContestPaytableTemplateForm();
var service=new ContestPaytableTemplateService(template,server);
var presenter=new ContestPaytableTemplatePresenter(view,service);
service.OnSaveCompleted+=action;
presenter.Show();
}

public void View(ContestPaytableTemplate template){
var view=new ContestPaytableTemplateForm();
var service=new ContestPaytableTemplateService(template,server);
var presenter=new ContestPaytableTemplatePresenter(view,service);
presenter.Show();
// Called after the presenter so that the read-only caption replaces the add/edit caption.
view.SetReadOnly();
}
}
}
