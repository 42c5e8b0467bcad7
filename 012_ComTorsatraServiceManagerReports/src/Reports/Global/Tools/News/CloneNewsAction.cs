/*
 * Clones a single selected news item through NewsActionLogic; the action is enabled only when the
 * connection's Admin reports HasAnyFace for the item's faces.
 */
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class CloneNewsAction : SingleSelectionAction
  {
    public override string GetCaption() => "Clone news";

    protected override string Permission => "Clone news";

    protected override bool CheckState(BLBase selectedObject)
    {
      // The item's server must be a ServerConnect, or this cast throws.
      var login = ((ServerConnect)selectedObject.Server).Admin;
      var news = (BLNewsListItem)selectedObject;
      return login.HasAnyFace(news.FacesString.Faces);
    }

    protected override void Execute(BLBase selectedObject)
    {
      var news = (BLNewsListItem)selectedObject;
      new NewsActionLogic(news.Server).Clone(news.Guid);
    }
  }
}
