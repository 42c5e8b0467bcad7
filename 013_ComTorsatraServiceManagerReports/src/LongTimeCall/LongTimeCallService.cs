/*
 * Adapts a view list and a task journal to the long-running call interface, so callers can read
 * progress from the list and cancel the list's current call through the journal.
 */
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.ReportsBase.LongTimeCall
{
	public class LongTimeCallService : ILongTimeCallService
	{
		private readonly BLViewListBase viewList;
		private readonly TaskJournalManager taskJournalManager;

		public LongTimeCallService(BLViewListBase viewList, TaskJournalManager taskJournalManager)
		{
			this.viewList = viewList;
			this.taskJournalManager = taskJournalManager;
		}

		public double? Progress => viewList.Progress;

		public void CancelCall()
		{
			// Cancelling only asks the journal for anything while the list is loading; at other
			// times the call does nothing.
			if (viewList.IsLoading)
			{
				taskJournalManager.CancelTask(viewList.CallId);
			}

		}
	}
}
