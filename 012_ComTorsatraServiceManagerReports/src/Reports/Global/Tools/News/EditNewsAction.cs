/*
 * Edit action for one selected news item. An editable item opens in the news editor when the
 * permission check passes, and anything else opens through the object manager instead.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class EditNewsAction : SingleSelectionAction
  {
    public override string GetCaption()
    {
      return "Edit news";
    }

    protected override string Permission => "Edit news";

    protected override bool CheckState(BLBase selectedObject)
    {
      return ((BLNewsListItem) selectedObject).Editable;
    }

    protected override void Execute(BLBase selectedObject)
    {
      var news = (BLNewsListItem) selectedObject;
      // Both conditions are checked again at run time, and failing either falls back to OpenObject
      // instead of editing.
      if (PermissionsUtils.Check(GetPermissions(), news.Server) && news.Editable)
      {
        new NewsActionLogic(news.Server).Edit(news.Guid);
      }
      else
      {
        OpenObjectManager.Instance.OpenObject(news);
      }
    }
  }
}
