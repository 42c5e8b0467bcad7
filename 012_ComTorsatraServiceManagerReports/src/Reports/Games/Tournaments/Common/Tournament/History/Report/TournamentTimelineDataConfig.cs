/*
 * Tells the timeline view how to turn tournament history rows into groups and bars. Rows are
 * grouped by their settings id. Each row becomes a bar from its start date to its finish date,
 * captioned with its registered player count and coloured by status. Labels lists four colours,
 * and GetLabelId picks one of them for each row.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report
{
	internal class TournamentTimelineDataConfig : ITimelineDataConfig
	{
		public string NextCaption => "Next Tournament";

		public string PrevCaption => "Previous Tournament";

		public string CategoryCaption => "Tournament settings";

		/// <summary>
		/// A new list is built on every read. The four entries line up with the ids 0 to 3 returned
		/// by GetLabelId.
		/// </summary>
		public IReadOnlyList<TimelineLabel> Labels => new List<TimelineLabel>
		{
			new TimelineLabel
			{
				Color = Color.FromArgb(207, 216, 230)
			},
			new TimelineLabel
			{
				Color = Color.FromArgb(213, 236, 188)
			},
			new TimelineLabel
			{
				Color = Color.FromArgb(239, 200, 201)
			},
			new TimelineLabel
			{
				Color = Color.FromArgb(221, 221, 221)
			}
		};

		public void UpdateTimelineGroup(TimelineGroup timelineGroup, BLBase obj)
		{
			BLBaseTournamentHistory tournamentHistory = (BLBaseTournamentHistory)obj;
			// Rows with the same SettingsId fall into one group. A null ParentId keeps the groups
			// flat.
			timelineGroup.Id = new BLBaseGUID(tournamentHistory.SettingsId);
			timelineGroup.ParentId = null;
			timelineGroup.Caption = tournamentHistory.Name;
		}

		public void UpdateTimelineItem(TimelineItem timelineItem, BLBase obj)
		{
			BLBaseTournamentHistory tournamentHistory = (BLBaseTournamentHistory)obj;
			// The row object itself serves as the item id.
			timelineItem.Id = tournamentHistory;
			timelineItem.GroupId = new BLBaseGUID(tournamentHistory.SettingsId);
			timelineItem.Start = tournamentHistory.StartDate;
			timelineItem.End = tournamentHistory.FinishDate;
			timelineItem.Caption = $"{tournamentHistory.RegisteredPlayers} players";
			// The status name is wrapped in a bold tag, so Description is read as markup.
			string statusInfo = $"<b>{tournamentHistory.StatusName}</b>";
			timelineItem.Description = $"{statusInfo}\nRegistered: {tournamentHistory.RegisteredPlayers}";
			timelineItem.LabelId = GetLabelId(tournamentHistory.Status);
		}

		public string LinkName => "NameLink";

		/// <summary>
		/// Running states (Seating, Running, LateRegistration, Paused, Dealing) give 0 and
		/// Completed gives 1. Cancelling, CanceledBeforeStart and CanceledAfter give 2. Every other
		/// status, CanceledNotPaid included, gives 3.
		/// </summary>
		private static int GetLabelId(TournamentStatus status)
		{
			if (new TournamentStatus[5]
			    {
				    TournamentStatus.Seating,
				    TournamentStatus.Running,
				    TournamentStatus.LateRegistration,
				    TournamentStatus.Paused,
				    TournamentStatus.Dealing
			    }.Contains(status))
			{
				return 0;
			}
			if (status == TournamentStatus.Completed)
			{
				return 1;
			}
			if (new TournamentStatus[3]
			    {
				    TournamentStatus.Cancelling,
				    TournamentStatus.CanceledBeforeStart,
				    TournamentStatus.CanceledAfter
			    }.Contains(status))
			{
				return 2;
			}
			return 3;
		}
	}
}
