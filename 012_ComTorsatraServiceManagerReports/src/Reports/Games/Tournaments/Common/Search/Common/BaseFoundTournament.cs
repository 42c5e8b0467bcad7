/*
 * Base class for tournament search results. The constructor loads the server's dictionaries and
 * session constants and copies the name, type and cost from the caption data. It resolves the
 * type's display name through the DYID_TOURNEY_TYPE dictionary. Derived classes set StartingStack
 * and may read ServerDictionaries, Constants and CaptionData.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Common
{
    internal abstract class BaseFoundTournament
    {
        protected BaseFoundTournament(BLBaseGUID id, BaseTournamentCaptionData captionData, IServer server)
        {
            ServerDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            Constants = SessionDataCache.Instance[server].Constants;

            CaptionData = captionData;
            Name = captionData.Name;
            TourneyType = captionData.TourneyType;
            TotalCost = captionData.Cost;

            BLTourneyTypes tourneyTypes = Constants.TourneyTypes;
            // When the caption data has no tourney type, TourneyTypeName stays null.
            if (captionData.TourneyType.HasValue)
            {
                var converter = new TourneyTypeEnumConverter(tourneyTypes);
                // The server dictionary is re-keyed by TourneyTypes through the converter so it
                // can be indexed with the enum value.
                var tourneyTypesDictionary = converter.ConvertDictionary(ServerDictionaries.GetDictionary("DYID_TOURNEY_TYPE"));
                TourneyTypeName = tourneyTypesDictionary[captionData.TourneyType.Value];
            }

            Guid = id;
            Server = server;
        }

        protected ServerDictionaries ServerDictionaries { get; }

        protected BLConstants Constants { get; }

        public BLBaseGUID Guid { get; }

        public IServer Server { get; }

        public string Name { get; }

        public TourneyTypes? TourneyType { get; }

        public string TourneyTypeName { get; }

        public Money TotalCost { get; }

        /// <summary>
        /// Derived classes set this value; the base constructor leaves it at 0.
        /// </summary>
        public decimal StartingStack { get; protected set; }

        protected BaseTournamentCaptionData CaptionData { get; }
    }
}
