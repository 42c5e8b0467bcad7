/*
 * Builds one tournament search result from its transport short info, in the same way as the
 * settings variant. The base type gets the GUID, a TournamentCaptionData and the server. This
 * class then adds the start date from that caption, the starting stack and, when a status id is
 * present, a status enum value and a display name from the tournament status dictionary.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament
{
    internal class BLFoundTournament : BaseFoundTournament
    {
        public BLFoundTournament(TTournamentShortInfo transport, IServer server)
            : base(TLConverterBase.GetBaseGUID(transport.guid), new TournamentCaptionData(transport.caption, server), server)
        {
            // The start date is read through TournamentCaptionData, which casts CaptionData, so it
            // depends on the base constructor having stored the caption passed above.
            StartDate = TournamentCaptionData.StartDate;
            StartingStack = TLConverter.GetDecimal(transport.startingStack);

            // With no status id, Status and StatusName stay null.
            BLBaseGUID statusId = TLConverterBase.GetBaseGUID(transport.status);
            if (statusId != null)
            {
                var statusDictionary = ServerDictionaries.GetDictionary("DYID_TOURNAMENT_STATUS");
                var statuses = new TournamentStatusEnumConverter(Constants.TournamentStatuses);

                Status = statuses.CreateEnum(statusId);
                StatusName = statusDictionary[statusId];
            }
        }

        public DateTime? StartDate { get; }

        public new TournamentCaptionData TournamentCaptionData => (TournamentCaptionData) CaptionData;

        public TournamentStatus? Status { get; }

        public string StatusName { get; }
    }
}
