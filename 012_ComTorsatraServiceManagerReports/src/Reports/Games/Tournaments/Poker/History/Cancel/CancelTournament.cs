/*
 * Models a cancel request for one or more tournament history entries and turns it into transport
 * arguments. The constructor picks a mode from the number of entries and, for a single entry, from
 * its status. That mode limits which hiding choices HideAfter and SetHideImmediately accept.
 * CancelTournamentAction passes a multi-selection to CancelTournamentCommand, and Convert copies
 * the hiding fields, message and GUIDs into TCancelTournamentArgs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Common;
using TournamentStatus = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.TournamentStatus;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel
{
    class CancelTournament
    {
        public CancelTournamentMode Mode { get; }
        public IReadOnlyList<BLBaseGUID> TournamentIds { get; }
        /// <summary>
        /// Null outside before-start mode. HideAfter sets it and SetHideImmediately clears it, so
        /// at most one of the two hiding options is active.
        /// </summary>
        public int? HideAfterMinutes { get; private set; }
        public bool HideImmediately { get; private set; }
        public string Message { get; set; }

        /// <summary>
        /// Minutes the constructor applies to a single tournament cancelled before start; a later
        /// HideAfter call overrides it.
        /// </summary>
        const int defaultTimeout = 15;

        public CancelTournament(IReadOnlyList<ITournamentHistory> tournaments)
        {
            if (tournaments == null)
                throw new ArgumentNullException(nameof(tournaments));

            if (tournaments.Count == 0)
                throw new ArgumentException(nameof(tournaments));

            // Ids are collected in input order for every tournament, whatever the mode.
            TournamentIds = tournaments.Select(tournament => tournament.Guid.GetBase()).ToList();

            if (tournaments.Count == 1)
            {
                // Statuses treated as not yet started. Example: one tournament in Registering
                // gives SingleBeforeStart with a 15-minute hide delay, while one in any other
                // status gives SingleAfterStart with no delay.
                var startedStatuses = new[]
                {
                    TournamentStatus.Created,
                    TournamentStatus.Announced,
                    TournamentStatus.Registering,
                    TournamentStatus.Seating
                };

                var status = tournaments[0].Status;
                if (startedStatuses.Contains(status))
                {
                    Mode = CancelTournamentMode.SingleBeforeStart;
                    HideAfter(defaultTimeout);
                }
                else
                {
                    Mode = CancelTournamentMode.SingleAfterStart;
                }
            }
            else
            {
                Mode = CancelTournamentMode.Multiple;
            }
        }

        public void HideAfter(int minutes)
        {
            // Delayed hiding exists only for a single tournament that has not started. Zero
            // minutes is rejected, and any other value is stored as given.
            if (Mode != CancelTournamentMode.SingleBeforeStart) throw new InvalidOperationException();
            if (minutes == 0) throw new ArgumentException(nameof(minutes));

            HideAfterMinutes = minutes;
            HideImmediately = false;
        }

        public void SetHideImmediately(bool value)
        {
            // Before start, the entry must be hidden either after a delay or immediately, so
            // passing false is refused in that mode. In the other modes false is allowed and
            // leaves both hiding options off.
            if (!value && Mode == CancelTournamentMode.SingleBeforeStart) throw new InvalidOperationException();

            HideAfterMinutes = null;
            HideImmediately = value;
        }
    }

    class CancelTournamentAction : MultiSelectionReportAction
    {
        readonly string caption;

        protected override string Permission { get; }

        public CancelTournamentAction(string permission, string caption)
        {
            this.caption = caption;
            Permission = permission;
        }

        public override string GetCaption() => caption;

        protected override bool CheckState(IList<BLBase> selectedObjects) => CancelTournamentCommand.IsEnabled(selectedObjects);

        protected override void Execute(IList<BLBase> selectedObjects, IServer server) => CancelTournamentCommand.Execute(selectedObjects, server);
    }

    static class CancelTournamentTransportConverter
    {
        public static TransportLayer.TCancelTournamentArgs Convert(this CancelTournament cancelTournament)
        {
            // minutesBeforeHiding is non-null only when HideAfter was the last hiding call.
            return new TransportLayer.TCancelTournamentArgs
            {
                hideImmediately = cancelTournament.HideImmediately,
                minutesBeforeHiding = cancelTournament.HideAfterMinutes,
                reason = cancelTournament.Message,
                tournamentHistoryGuids = TLConverter.PrepareGuidArray(cancelTournament.TournamentIds)
            };
        }
    }
}
