/*
 * Holds the search criteria for the game bonus list report and turns them into a
 * TGameBonusListFilter for the server. The UI edits the attributed properties, and several of them
 * read and write private fields. GetTransport copies each criterion through a TLConverter helper.
 * It then fills the empty login and short ID holders from the upload data, and finally calls
 * InitFilter so the base class can add its own fields. GetOrderProperties sets the order in which
 * the criteria are listed, and that list includes Wallets from the base class.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    class BLGameBonusFilter : BLOperationListFilter
    {
        /// <summary>
        /// A single bonus GUID backs the string GameBonusId property, and GetTransport sends it as
        /// a one-element GUID array.
        /// </summary>
        private BLBaseGUID gameBonusId;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;

        [DictionarySelector("DYID_GAME_BONUS_STATUS", true)]
        private ListSelector statuses;

        protected BLGameBonusFilter()
        {
        }

        protected BLGameBonusFilter(IServer server) : base(server)
        {
            // Only this constructor gives StatusLastChangeRange a default range. The parameterless
            // constructor and the serialization constructor leave it to whatever sets it later.
            StatusLastChangeRange = BLDateTimeRange.CreateDefaultRange();
        }

        protected BLGameBonusFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Creation date")]
        public override BLDateTimeRange ReportPeriodWithTime
        {
            // This has no storage of its own and aliases the base ReportPeriodRange, so a change
            // here is the same as a change to that range. It is relabelled "Creation date" for
            // this report.
            get => ReportPeriodRange;
            set => ReportPeriodRange = value;
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces { get; set; }

        [FilterCategory]
        [DisplayText("Game bonus id")]
        [EditMaskString(EditMaskKeys.EMKGameBonus)]
        public string GameBonusId
        {
            // The getter shows the stored GUID in short string form, and the setter parses the
            // typed text back into the GUID field.
            get => BLHelper.GuidToShortString(gameBonusId);
            set => gameBonusId = BLHelper.StringToGuid(value);
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.EMKDefault)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.EMKUnsignedNumeric)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get => playerShortId;
            set => playerShortId = value;
        }

        [FilterCategory]
        [DisplayText("Initial amount")]
        public BLDecimalRange InitialAmount { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get => statuses;
            set => statuses = value;
        }

        [FilterCategory]
        [DisplayText("Games filter")]
        [EditMaskString(EditMaskKeys.EMKPlainText)]
        public string GamesFilter { get; set; }

        [FilterCategory]
        [DisplayText("Description")]
        [EditMaskString(EditMaskKeys.EMKPlainText)]
        public string Description { get; set; }

        [FilterCategory]
        [DisplayText("Last status change")]
        public BLDateTimeRange StatusLastChangeRange { get; set; }

        public override object GetTransport()
        {
            // Every plain criterion is converted inside the initializer. Login and shortId start
            // as empty transport objects because the two calls below fill them in place.
            var result = new TGameBonusListFilter
            {
                initialAmount = TLConverter.PrepareDecimalRange(InitialAmount),
                description = TLConverter.PrepareString(Description),
                faces = TLConverter.PrepareNetworkNamesArray(Faces),
                gameBonusGuids = TLConverter.PrepareGUIDArray(gameBonusId),
                gamesFilter = TLConverter.PrepareString(GamesFilter),
                statuses = TLConverter.PrepareGUIDArray(Status),
                statusLastChangeRange = TLConverter.PrepareDateRange(StatusLastChangeRange, false),
                login = new TPlayerLogin(),
                shortId = new TPlayerShortId()
            };
            // These must run after the initializer, since they write into the result.login and
            // result.shortId instances created there.
            SetUploadFilterData(PlayerLogin, result.login);
            SetUploadFilterData(PlayerShortId, result.shortId);
            // InitFilter runs last on the finished transport, after every report-specific field is
            // set.
            InitFilter(result);
            return result;
        }

        /// <summary>
        /// Property names are taken with nameof, so renaming a property keeps this list valid.
        /// </summary>
        public override string[] GetOrderProperties() => new[]
        {
            nameof(ReportPeriodWithTime),
            nameof(StatusLastChangeRange),
            nameof(Faces),
            nameof(GameBonusId),
            nameof(PlayerLogin),
            nameof(PlayerShortId),
            nameof(Wallets),
            nameof(InitialAmount),
            nameof(Status),
            nameof(GamesFilter),
            nameof(Description)
        };
    }
}
