/*
 * Collects the user's filter choices for the opponents' tournaments list and turns them into a
 * TTournamentOpponentTournamentsFilter request. The tournament and setting IDs are typed as
 * strings but stored as BLBaseGUID fields, and they are converted on every get and set.
 * ParentQueryId and ParentId are not shown as filter fields; they carry the parent row context,
 * which OpponentTournamentList passes to its loader next to the filter. IsAppliable depends on
 * ParentQueryId alone. GetTransport builds the request and then hands it to the base InitFilter.
 */
using System;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    class OpponentTournamentFilter : BLReportBaseFilter
    {
        #region Fields

        /// <summary>
        /// Backing store for TournamentId. It holds the parsed GUID rather than the typed text, so
        /// the getter returns whatever BLHelper.GuidToShortString makes of that GUID.
        /// </summary>
        private BLBaseGUID tournamentId;

        private BLBaseGUID tournamentSettingId;

        /// <summary>
        /// Backing store for the Attribute property. The dictionary selector attribute is placed on
        /// this field, not on the property.
        /// </summary>
        [DictionarySelector("DYID_TOURNAMENT_ATTRIBUTES", true)]
        private AttributeStateFilter tournamentAttribute;

        #endregion

        #region Properties

        [FilterCategory]
        [DisplayText("Tournament finish")]
        public BLDateTimeRange DatePeriod
        {
            get;
            set;
        }

        [FilterCategory]
        [DisplayText("Tournament ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string TournamentId
        {
            get
            {
                return BLHelper.GuidToShortString(tournamentId);
            }

            set
            {
                // The text is parsed on assignment, and GetTransport reads TournamentId back
                // through the getter. The request therefore carries the re-formatted GUID string,
                // not the raw input.
                tournamentId = BLHelper.StringToGuid(value);
            }
        }

        [FilterCategory]
        [DisplayText("Tournament setting ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string TournamentSettingId
        {
            get
            {
                return BLHelper.GuidToShortString(tournamentSettingId);
            }

            set
            {
                tournamentSettingId = BLHelper.StringToGuid(value);
            }
        }

        [FilterCategory]
        [DisplayText("Tournament name")]
        [EditMaskString(EditMaskKeys.MatchBegin)]
        public string TournamentName
        {
            get;
            set;
        }

        [FilterCategory]
        [DisplayText("Series name")]
        [EditMaskString(EditMaskKeys.MatchBegin)]
        public string SeriesName
        {
            get;
            set;
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseTournamentGamesMultiSelector Game
        {
            get;
            set;
        }

        [FilterCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags
        {
            get;
            set;
        }

        [FilterCategory]
        [DisplayText("Attribute")]
        public AttributeStateFilter Attribute
        {
            get
            {
                return tournamentAttribute;
            }

            set { tournamentAttribute = value; }
        }

        /// <summary>
        /// This is not a user-facing filter field: it has no FilterCategory or DisplayText and is
        /// absent from GetOrderProperties. IsAppliable depends on it.
        /// </summary>
        public string ParentQueryId
        {
            get;
            set;
        }

        /// <summary>
        /// OpponentTournamentList passes this to the loader together with ParentQueryId, but
        /// GetTransport does not put it into the request.
        /// </summary>
        public BLBaseGUID ParentId
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        public OpponentTournamentFilter()
        {
        }

        public OpponentTournamentFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor; restoring state is left entirely to the base class.
        /// </summary>
        public OpponentTournamentFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }

        #endregion

        #region IO POST/VET

        /// <summary>
        /// A null or empty ParentQueryId makes the filter report itself as not applicable, whatever
        /// the other fields hold.
        /// </summary>
        public override bool IsAppliable()
        {
            return !string.IsNullOrEmpty(ParentQueryId);
        }

        public override object GetTransport()
        {
            // Game and Tags are dereferenced directly, so both must be non-null when this runs.
            // GetGameNames is called with null, and its result is copied into an array.
            TTournamentOpponentTournamentsFilter transport = new TTournamentOpponentTournamentsFilter()
            {
                period = TLConverter.PrepareDateRange(DatePeriod),
                tournamentIds = TLConverter.PrepareGUIDArray(TournamentId),
                settingsIds = TLConverter.PrepareGUIDArray(TournamentSettingId),
                tournamentName = TLConverter.PrepareString(TournamentName),
                seriesName = TLConverter.PrepareString(SeriesName),
                gameNames = Game.GetGameNames(null).ToArray(),
                tags = Tags.Tags,
                attributes = TLConverter.PrepareAttributeStates(Attribute)
            };

            // Runs after the filter-specific fields are set, so the base class receives the
            // finished transport just before it is returned.
            InitFilter(transport);

            return transport;
        }

        /// <summary>
        /// Names the eight filter fields only; ParentQueryId and ParentId are left out.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "DatePeriod", "TournamentId", "TournamentSettingId", "TournamentName", "SeriesName", "Game", "Tags", "Attribute" };
        }
        #endregion

    }
}
