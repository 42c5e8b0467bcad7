/*
 * Holds the values a user picks for a paged, serializable casino game session report and turns
 * them into a `TGameSessionFilter` transport object. The values are dates, game, currency, player
 * identifiers, device, client and OS selectors. `GetTransport` builds a new transport filter, and
 * `InitFilter` fills one supplied by the base class. Both go through `FillFilter`, which converts
 * each field with `TLConverter` helpers and then hands the result to `base.InitFilter`. The
 * session and device IDs are stored as `BLBaseGUID` but are shown to the UI as short strings. The
 * player ID list and the session ID are not serialized with the filter. `GetOrderProperties` sets
 * the order in which the filter properties are listed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    [Paging]
    [Serializable]
    [ClassVersion("1.1")]
    internal class CasinoGameSessionReportFilter : BLReportBaseFilter, IGUIDListFilter
    {
        [FilterCategory, DisplayText("Face")]
        public FaceFilter Face
        {
            get
            {
                return faceNames;
            }
            set
            {
                faceNames = value;
            }
        }

        [FilterCategory, DisplayText("Short ID")]
        [EditMaskString(EditMaskKeys.EntityIds)]
        [UploadFilterDataText("short IDs")]
        [Feature(FeatureKeys.SHORT_ID)]
        public UploadFilterData<int?> ShortId
        {
            get
            {
                return shortId;
            }
            set
            {
                shortId = value;
            }
        }

        /// <summary>
        /// Only the server constructor seeds this range with
        /// `BLDateTimeRange.CreateDefaultRange()`; the other constructors leave it as deserialized
        /// or null.
        /// </summary>
        [FilterCategory, DisplayText("Start date"), FromValueRequired]
        public BLDateTimeRange StartDatePeriod
        {
            get
            {
                return startDatePeriod;
            }
            set
            {
                startDatePeriod = value;
            }
        }

        [FilterCategory, DisplayText("End date")]
        public BLDateTimeRange FinishDatePeriod
        {
            get
            {
                return finishDatePeriod;
            }
            set
            {
                finishDatePeriod = value;
            }
        }

        [FilterCategory, DisplayText("Availability type")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public ListSelector AvailabilityType
        {
            get
            {
                return availabilityType;
            }
            set
            {
                availabilityType = value;
            }
        }

        [FilterCategory, DisplayText("Game")]
        public CasinoGamesFilter GameType
        {
            get
            {
                return gameType;
            }
            set
            {
                gameType = value;
            }
        }

        [FilterCategory, DisplayText("Game machine"), EditMaskString(EditMaskKeys.Anything)]
        [Feature(FeatureKeys.GAME_MACHINES)]
        public string MachineName
        {
            get
            {
                return machineName;
            }
            set
            {
                machineName = value;
            }
        }

        [FilterCategory, DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Anything)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get
            {
                return playerLogin;
            }
            set
            {
                playerLogin = value;
            }
        }

        [FilterCategory, DisplayText("Nickname"), EditMaskString(EditMaskKeys.Anything)]
        [Feature(FeatureKeys.DANISH_SLOT), UploadFilterDataText("nicknames")]
        public UploadFilterData<string> Nickname
        {
            get
            {
                return nickname;
            }
            set
            {
                nickname = value;
            }
        }

        [FilterCategory, DisplayText("Room name")]
        [Feature(FeatureKeys.GAME_ROOMS)]
        [EditMaskString(EditMaskKeys.Anything)]
        public string RoomName
        {
            get
            {
                return roomName;
            }
            set
            {
                roomName = value;
            }
        }

        /// <summary>
        /// The UI edits a string, but the field keeps a `BLBaseGUID`: the setter parses with
        /// `BLHelper.StringToGuid`, the getter formats with `GuidToShortString`, and `FillFilter`
        /// sends the GUID through `PrepareGuid`. The field is `[NonSerialized]`, so a deserialized
        /// filter comes back without a session ID.
        /// </summary>
        [FilterCategory, DisplayText("Session ID"), EditMaskString(EditMaskKeys.Guid)]
        public string GameSessionId
        {
            get
            {
                return BLHelper.GuidToShortString(gameSessionId);
            }
            set
            {
                gameSessionId = BLHelper.StringToGuid(value);
            }
        }

        [FilterCategory, DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get
            {
                return wallets;
            }
            set
            {
                wallets = value;
            }
        }

        [FilterCategory, DisplayText("IP address"), EditMaskString(EditMaskKeys.IPAddress), InPlaceValidation]
        public string IpAddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }
        }

        /// <summary>
        /// The name is plural, but the backing field is a single `BLBaseGUID`, parsed and formatted
        /// the same way as `GameSessionId`; `FillFilter` passes it to `PrepareGUIDArray` to fill
        /// `loginDeviceIds`.
        /// </summary>
        [FilterCategory, DisplayText("Device ID"), EditMaskString(EditMaskKeys.Guid)]
        public string LoginDeviceIds
        {
            get
            {
                return BLHelper.GuidToShortString(loginDeviceIds);
            }
            set
            {
                loginDeviceIds = BLHelper.StringToGuid(value);
            }
        }

        [FilterCategory, DisplayText("Clients")]
        public SessionClientSelector Clients
        {
            get
            {
                return clients;
            }
            set
            {
                clients = value;
            }
        }

        [FilterCategory, DisplayText("OS")]
        public ListSelector OperatingSystems
        {
            get
            {
                return operatingSystems;
            }
            set
            {
                operatingSystems = value;
            }
        }

        [FilterCategory, DisplayText("Coin value")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public CollectionMultiSelector CoinValues
        {
            get
            {
                return coinValues;
            }
            set
            {
                coinValues = value;
            }
        }

        [FilterCategory, DisplayText("Comment"), EditMaskString(EditMaskKeys.String)]
        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                comment = value;
            }
        }

        /// <summary>
        /// Implements `IGUIDListFilter` and has no `FilterCategory`, so it is set in code rather
        /// than from the filter UI. Its list becomes `filter.players`. The backing field is
        /// `[NonSerialized]`, so it is lost when the filter is serialized.
        /// </summary>
        public BLGUIDList Ids
        {
            get
            {
                return playerIds;
            }
            set
            {
                playerIds = value;
            }
        }

        /// <summary>
        /// Starts from a new, empty `TGameSessionFilter`; `InitFilter` handles the case where the
        /// base class supplies the object, and both share `FillFilter`, so a new field needs
        /// mapping only once.
        /// </summary>
        public override object GetTransport()
        {
            var filter = new TGameSessionFilter();
            return FillFilter(filter);
        }

        /// <summary>
        /// The cast assumes the base class always passes a `TGameSessionFilter`; any other
        /// `TBaseFilter` type throws `InvalidCastException` here.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var filter = (TGameSessionFilter)baseFilter;
            return FillFilter(filter);

        }

        private TBaseFilter FillFilter(TGameSessionFilter filter)
        {
            // Selector and string fields go through `TLConverter` helpers rather than being
            // assigned directly, so the transport gets the converter's representation of each
            // value.
            filter.availabilityTypes = TLConverter.PrepareGUIDArray(availabilityType);
            filter.machineNameMask = TLConverter.PrepareString(machineName);
            filter.players = TLConverter.PrepareGUIDArray(playerIds);
            // Both date ranges are converted with the same `false` flag, so start and end periods
            // are treated alike.
            filter.datePeriod = TLConverter.PrepareDateRange(startDatePeriod, false);
            filter.finishDatePeriod = TLConverter.PrepareDateRange(finishDatePeriod, false);
            // The game names depend on the wallet IDs currently selected, so the currency choice
            // narrows the game list. Unlike the other fields, `gameType` and `wallets` are
            // dereferenced directly, so either being null throws `NullReferenceException`.
            filter.gameNames = gameType.GetGameNames(wallets.GetSelectedIds()).ToArray();
            filter.roomName = TLConverter.PrepareString(roomName);
            filter.gameSessionId = TLConverter.PrepareGuid(gameSessionId);
            filter.ipAddress = TLConverter.PrepareString(ipAddress);
            filter.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
            filter.clients = TLConverter.PrepareGUIDArray(clients);
            filter.operatingSystems = TLConverter.PrepareGUIDArray(operatingSystems);
            filter.coinValues = TLConverter.PrepareMoneyArray(coinValues);
            filter.comment = TLConverter.PrepareString(comment);
            filter.faceNames = TLConverter.PrepareNetworkNamesArray(faceNames);

            // Each upload-style filter (login, nickname, short ID) gets a fresh transport holder,
            // which `SetUploadFilterData` then fills from the matching property.
            filter.login = new THistoryGamerLogin();
            SetUploadFilterData(PlayerLogin, filter.login);
            filter.nickname = new THistoryGamerNickname();
            SetUploadFilterData(Nickname, filter.nickname);
            filter.shortId = new THistoryGamerShortId();
            SetUploadFilterData(ShortId, filter.shortId);

            // The base initialisation runs last, on the already filled filter, and its return
            // value is what both `GetTransport` and `InitFilter` give back.
            return base.InitFilter(filter);
        }

        protected CasinoGameSessionReportFilter(IServer server) : base(server)
        {
            startDatePeriod = BLDateTimeRange.CreateDefaultRange();
        }

        protected CasinoGameSessionReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected CasinoGameSessionReportFilter()
        {
        }

        /// <summary>
        /// Sets the GUID directly, skipping the string parse that the `GameSessionId` setter does.
        /// </summary>
        public void SetGameSessionId(BLBaseGUID gameSessionId)
        {
            this.gameSessionId = gameSessionId;
        }

        /// <summary>
        /// The strings must match property names exactly. `CoinValues` and `Comment` are left out
        /// here, while the player subclass lists them.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "StartDatePeriod", "FinishDatePeriod", "Wallets", "Face", "AvailabilityType", "GameType",
                "RoomName", "MachineName", "ShortId", "PlayerLogin", "Nickname",
                "GameSessionId", "IpAddress", "LoginDeviceIds", "Clients", "OperatingSystems"
            };
        }

        #region Filters

        [DictionarySelector("DYID_SLOT_MACHINE_AVAILABILITY_TYPE", true)]
        ListSelector availabilityType;
        SessionClientSelector clients;
        [CoinsSelector]
        CollectionMultiSelector coinValues;
        string comment;
        FaceFilter faceNames;
        BLDateTimeRange finishDatePeriod;
        /// <summary>
        /// Not serialized, so `GameSessionId` is empty after a round trip unless set again.
        /// </summary>
        [NonSerialized]
        BLBaseGUID gameSessionId;
        CasinoGamesFilter gameType;
        string ipAddress;
        BLBaseGUID loginDeviceIds;
        string machineName;
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        UploadFilterData<string> nickname;
        [DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
        ListSelector operatingSystems;

        /// <summary>
        /// Not serialized, so the `Ids` list must be supplied again after deserialization.
        /// </summary>
        [NonSerialized]
        BLGUIDList playerIds;
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        UploadFilterData<string> playerLogin;
        string roomName;
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerShortId)]
        UploadFilterData<int?> shortId;
        BLDateTimeRange startDatePeriod;
        [GeneralCurrencySelector(false)]
        WalletGroupedMultiSelector wallets;

        #endregion
    }
}
