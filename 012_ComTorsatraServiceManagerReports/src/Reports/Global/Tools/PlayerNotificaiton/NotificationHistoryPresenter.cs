/*
 * Links the history form to its service: it starts loading, passes loaded items to the view, and
 * opens the help page.
 */
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal class NotificationHistoryPresenter
	{
		private readonly INotificationHistoryView view;
		private readonly NotificationHistoryService service;

		public NotificationHistoryPresenter(INotificationHistoryView view, NotificationHistoryService service)
		{
			this.view = view;
			this.service = service;
			// The callback is set here so it is already in place before Load can start a request.
			service.OnLoad = OnLoad;
		}

		public void Load()
		{
			service.Load();
		}

		private void OnLoad(bool isLoaded)
		{
		    // A failed load leaves the view untouched.
		    if (isLoaded)
			view.SetItems(service.Items);
		}

	    public void OpenWebDocPage()
	    {
		    WebDocPages.DOCS_URL_PLAYER_NOTIFICATION.Open(service.WebDocPageUrl);
	    }
    }
}
