/*
 * Business-layer settings of a Chinese poker tournament, with the tournament type fixed to Chinese
 * in both constructors. One constructor makes an empty setting for a tourney type. The other reads
 * a transport-layer settings object and converts its GUID fields and timeouts into BLBaseGUID and
 * TimeSpan values. CreateTournamentSetting reverses that mapping, field for field, when a
 * transport object is needed again.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common
{
    internal class BLChinesePokerTournamentSetting : BLBaseTournamentSetting
    {
        public BLChinesePokerTournamentSetting(IServer server, TourneyTypes tourneyType) : base(TournamentType.Chinese, tourneyType, server)
        {
        }

        public BLChinesePokerTournamentSetting(TChinesePokerTournamentSettings obj, IServer server) : base(obj, TournamentType.Chinese, server)
        {
            // The transport field pointsId fills the inherited BlindStructureId, not a property
            // declared in this class.
            BlindStructureId = TLConverterBase.GetBaseGUID(obj.pointsId);
            ScoringType = TLConverterBase.GetBaseGUID(obj.scoringType);
            RoyaltyType = TLConverterBase.GetBaseGUID(obj.royaltyType);
            FantasyType = TLConverterBase.GetBaseGUID(obj.fantasyType);
            // Timeouts go through TLConverter, while the GUIDs go through TLConverterBase.
            FantasyTimeout = TLConverter.GetTimeSpan(obj.fantasyTimeout);
            FirstStreetTimeout = TLConverter.GetTimeSpan(obj.firstStreetTimeout);
            NextStreetTimeout = TLConverter.GetTimeSpan(obj.nextStreetTimeout);
        }

        public BLBaseGUID RoyaltyType { get; set; }

        public BLBaseGUID ScoringType { get; set; }

        public BLBaseGUID FantasyType { get; set; }

        public TimeSpan FantasyTimeout { get; set; }

        public TimeSpan FirstStreetTimeout { get; set; }

        public TimeSpan NextStreetTimeout { get; set; }

        /// <summary>
        /// Each property here pairs with one line of the reading constructor. A property added to
        /// only one side is lost on a round trip.
        /// </summary>
        protected override TAbstractTournamentSettings CreateTournamentSetting()
        {
            return new TChinesePokerTournamentSettings
            {
                pointsId = TLConverter.PrepareGuid(BlindStructureId),
                scoringType = TLConverter.PrepareGuid(ScoringType),
                royaltyType = TLConverter.PrepareGuid(RoyaltyType),
                fantasyType = TLConverter.PrepareGuid(FantasyType),
                fantasyTimeout = TLConverter.PrepareMilliseconds(FantasyTimeout),
                firstStreetTimeout = TLConverter.PrepareMilliseconds(FirstStreetTimeout),
                nextStreetTimeout = TLConverter.PrepareMilliseconds(NextStreetTimeout),
            };
        }
    }
}
