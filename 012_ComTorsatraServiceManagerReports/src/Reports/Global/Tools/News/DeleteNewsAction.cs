/*
 * Deletes the editable news items in a multi-selection after a yes/no prompt. CheckState and
 * Execute share one filter, so items that are not editable are neither counted nor deleted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class DeleteNewsAction : MultiSelectionReportAction
  {
    public override string GetCaption()
    {
      return "Delete news";
    }

    protected override string Permission => "Delete news";

    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
      return GetNewsForDelete(selectedObjects).Any();
    }

    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
      var deletedNews = GetNewsForDelete(selectedObjects);
      // The repository targets the server of the first editable item rather than the server
      // argument.
      var newsRepository = new NewsRepository(deletedNews.First().Server);

      var newsIds = deletedNews.Select(news => news.Guid.GetBase()).ToList();
      // Example: three editable items selected give the prompt "Do you want to delete 3 selected
      // news?".
      if (ConfirmationDialog(newsIds.Count))
      {
        newsRepository.DeleteNews(newsIds);
      }
    }

    private static IReadOnlyList<BLNewsListItem> GetNewsForDelete(IList<BLBase> selectedObjects)
    {
      // Cast throws InvalidCastException if any selected object is not a BLNewsListItem.
      return selectedObjects.Cast<BLNewsListItem>()
        .Where(news => news.Editable)
        .ToList();
    }

    private bool ConfirmationDialog(int ids)
    {
      var message = ids == 1 ? "Do you want to delete selected news?" : $"Do you want to delete {ids} selected news?";
      return MessageHelper.ShowQuestionMessage(message) == DialogResult.Yes;
    }
  }
}
