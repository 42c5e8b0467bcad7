/*
 * Adds a "Close table" action for one selected poker table group history row, guarded by the
 * "Close poker table" permission. The action is available only while the row has no finish date.
 * Running it asks for confirmation, with an option to force the close. It then asks the table
 * group repository to close the table, passing the report class that matches the row's boost flag.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory
{
	using System;
	using System.Windows.Forms;
	using Com.Torsatra.ServiceManager.Reports.Properties;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
	using Com.Torsatra.ServiceManager.ReportsBase;
	using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
	using Com.Torsatra.ServiceManager.BizLogic;

	internal class ClosePokerTableAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Close table";
		}

		protected override string Permission
		{
			get
			{
				return "Close poker table";
			}
		}

		/// <summary>
		/// An unset FinishDate (DateTime.MinValue) marks a table that is still open. The cast
		/// requires the selection to be a PokerTableGroupHistoryReport.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject)
		{
			return ((PokerTableGroupHistoryReport)selectedObject).FinishDate == DateTime.MinValue;
		}

		protected override void Execute(BLBase selectedObject)
		{
			var closeTable = new CloseTableForm()
			{
				Text = this.GetCaption(),
				Message = Resources.QUESTION_CLOSE_TABLE,
			};
			// Any result other than OK cancels, and nothing is sent to the server.
			if (closeTable.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			var pokerTableGroupHistory = (PokerTableGroupHistoryReport)selectedObject;
			// Boost poker rows pass the boost pool history report type; all other rows pass the
			// table history report type.
			var reportClass = pokerTableGroupHistory.BoostPoker
				? typeof(PokerBoostPoolHistoryReport)
				: typeof(PokerTableHistoryReport);
			var pokerTableGroupRepository = new PokerTableGroupRepository(pokerTableGroupHistory.Server);
			pokerTableGroupRepository.ClosePokerTable(pokerTableGroupHistory.Guid, closeTable.IsForced, reportClass);
		}
	}
}
