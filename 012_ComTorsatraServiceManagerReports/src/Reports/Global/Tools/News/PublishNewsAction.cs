/*
 * Report action that publishes the selected news items once the user confirms in a window. Only
 * editable items take part. CheckState enables the action when at least one selected item is
 * editable. Execute collects the editable items' ids, picks a proposed archive date and time
 * offset, and opens NewsQuestionWindow with a PublishNewsQuestionViewModel backed by a
 * NewsRepository for the given server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.NewsMessages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    internal class PublishNewsAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Publish news";
        }

        protected override string Permission => "Publish news";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetNewsForPublish(selectedObjects).Any();
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            IReadOnlyList<BLNewsListItem> newsForPublish = GetNewsForPublish(selectedObjects).ToList();
            IReadOnlyList<BLBaseGUID> newsIds = newsForPublish.Select(news => news.Guid.GetBase()).ToList();

            DateTime? selectedArchiveDate = null;
            var publishNewsQuestionViewModel = new PublishNewsQuestionViewModel(new NewsRepository(server));
            TimeSpan timeOffset;
            // With several items, the proposed archive date is the latest one set among them, and
            // the offset is the current time zone offset. For example, items archived 10 and 12
            // days ahead give the 12-day date.
            if (newsForPublish.Count > 1)
            {
                var newsWithArchiveDateSetting = newsForPublish.Where(news => news.PlannedArchiveDateSetting.HasValue).ToList();
                if (newsWithArchiveDateSetting.Any())
                {
                    selectedArchiveDate = newsWithArchiveDateSetting.Max(news => news.PlannedArchiveDateSetting);
                }

                timeOffset = TimeZoneManager.Instance.Offset;
            }
            else
            {
                // Reached with exactly one item, which then supplies its own archive date and
                // offset. First() would throw if no editable item were selected.
                BLNewsListItem news = newsForPublish.First();
                selectedArchiveDate = news.PlannedArchiveDateSetting;
                timeOffset = news.TimeOffset;
            }

            DateTime now = TimeZoneManager.Instance.GetUtcNow();
            // An archive date already in the past is dropped, so the dialog opens without a
            // proposed date.
            if (selectedArchiveDate.HasValue && now > selectedArchiveDate)
            {
                selectedArchiveDate = null;
            }
            
            publishNewsQuestionViewModel.Init(newsIds, selectedArchiveDate, timeOffset);

            var window = new NewsQuestionWindow(publishNewsQuestionViewModel);
            window.Show();
        }

        private static IEnumerable<BLNewsListItem> GetNewsForPublish(IList<BLBase> selectedObjects)
        {
            // Cast needs every selected object to be a BLNewsListItem; any other type throws
            // InvalidCastException when the result is enumerated.
            return selectedObjects.Cast<BLNewsListItem>().Where(news => news.Editable);
        }
    }
}
