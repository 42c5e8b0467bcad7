/*
 * Archives a multi-selection of news after the user confirms. Only items that are editable and not
 * already archived qualify. CheckState enables the action when at least one such item exists, and
 * Execute sends all qualifying ids to the repository in one call.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class ArchiveNewsAction : MultiSelectionReportAction
  {
    public override string GetCaption() => "Archive news";

    protected override string Permission => "Archive news";

    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
      var list = selectedObjects.Cast<BLNewsListItem>().ToList();
      // The status constants come from the first item's server, and First requires the selection
      // to be non-empty.
      var newsStatuses = SessionDataCache.Instance[list.First().Server].Constants.NewsStatuses;
      return GetNewsForArchive(selectedObjects, newsStatuses).Any();
    }

    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
      var newsStatuses = SessionDataCache.Instance[server].Constants.NewsStatuses;
      var afterFiltered = GetNewsForArchive(selectedObjects, newsStatuses);
      // Only the filtered items are archived; for example, if three items are selected and one is
      // already archived and another is not editable, one id is sent.
      var newsRepository = new NewsRepository(afterFiltered.First().Server);
      var ids = afterFiltered.Select(news => news.Guid.GetBase()).ToList();
      if (ConfirmationDialog(ids.Count))
      {
        newsRepository.ArchiveNews(ids);
      }
    }

    private static IReadOnlyList<BLNewsListItem> GetNewsForArchive(
      IList<BLBase> selectedObjects,
      Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLNewsStatuses newsStatuses)
    {
      return selectedObjects.Cast<BLNewsListItem>()
        .Where(news => !news.Status.Selected.Equals(newsStatuses.Archived) && news.Editable).ToList();
    }

    private bool ConfirmationDialog(int ids)
    {
      // Uses singular wording for one item and shows the count otherwise, for example "Archive 3
      // selected news immediately?".
      return Helpers.MessageHelper.ShowQuestionMessage(ids == 1
        ? "Archive selected news immediately?"
        : $"Archive {ids} selected news immediately?") == System.Windows.Forms.DialogResult.Yes;
    }
  }
}
