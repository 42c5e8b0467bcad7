/*
 * Tree action that opens the online documentation start page, building the page address from the
 * selected server's Url.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.ReportsBase.Temporary
{
	public class OnlineDocumentationAction : ServerTreeAction
	{
		protected override string Permission => "SM_APPLICATION_START";

		public override string GetCaption()
		{
			return "Online documentation";
		}

		protected override void Execute(IServer server)
		{
			WebDocPages.DOCS_URL_START.Open(new WebDocPageUrl(server.Url));
		}
	}
}
