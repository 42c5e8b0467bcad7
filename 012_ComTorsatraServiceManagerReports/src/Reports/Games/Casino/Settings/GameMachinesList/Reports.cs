/*
 * Defines the casino game machine list report's filter, the editable models for creating or
 * editing a machine, and the tree actions that open those editors. BLGameMachineFilter gathers the
 * user's criteria and turns them into a TSlotMachineListFilter in GetTransport. The create and
 * edit actions check the DANISH_SLOT feature on the server. With the feature they go through
 * GameMachineActionLogic. Without it they refresh RoomsStorage and open the slot machine wizard,
 * built from BLSlotMachineWizard, which is either new or loaded from the server.
 * GameMachineActionBase is shared by the edit and enable actions, and it hides them for machines
 * whose game carries the GoldJackpot option.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Enable;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    /// <summary>
    /// Paged, serializable filter for the game machine list report; every public property is shown
    /// as a filter category, and several appear only when their Feature key is enabled.
    /// </summary>
    [ClassVersion("1.19")]
    [Serializable]
    [Paging]
    internal class BLGameMachineFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Status choices are loaded from the DYID_SLOT_MACHINE_STATUSES dictionary and sent to the
        /// server as a GUID array.
        /// </summary>
        [DictionarySelector("DYID_SLOT_MACHINE_STATUSES", true)]
        private ListSelector status;

        [DictionarySelector("DYID_SLOT_MACHINE_AVAILABILITY_TYPE", true)]
        private ListSelector availabilityType;
        
        private string creator;

        private BLDateTimeRange datePeriod;

        [BooleanSelector("Enabled", "Disabled")]
        private BooleanSelector enabled;

        private FaceFilter faceNames;

        private MachineLobbyGamesMultiSelector gameType;

        private string jackpotName;

        private string machineName;

        /// <summary>
        /// Holder nicknames can be typed in or uploaded; GetTransport copies them into a
        /// THistoryGamerNickname.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        private UploadFilterData<string> holderNickname;

        private string roomName;

        [BooleanSelector("Enabled", "Disabled")]
        private BooleanSelector testMode;

        [DictionarySelector("DYID_USED_GAME_PARAMETERS", true)]
        private ListSelector usedSettings;

        [CoinsSelector]
        private CollectionMultiSelector coinValues;
        #region Constructor

        /// <summary>
        /// Only this constructor sets a default date period, today's range, so a filter made here
        /// starts with a date set, which DatePeriod's FromValueRequired attribute needs.
        /// </summary>
        protected BLGameMachineFilter(IServer server)
            : base(server)
        {
            this.datePeriod = BLDateTimeRange.CreateTodayRange();
        }
    
        /// <summary>
        /// Deserialization path; field values are restored by the base class, and no today-range
        /// default is applied.
        /// </summary>
        protected BLGameMachineFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        /// <summary>
        /// Parameterless construction leaves every selector and string null.
        /// </summary>
        protected BLGameMachineFilter()
        {
        }
    
        #endregion

        [FilterCategory]
        [FromValueRequired]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get { return this.datePeriod; }
            set { this.datePeriod = value; }
        }

        [FilterCategory]
        [DisplayText("Creator")]
        [Feature(Registrators.FeatureKeys.DANISH_SLOT)]
        [EditMaskString(EditMaskKeys.Nick)]
        public string Creator
        {
            get { return this.creator; }
            set { this.creator = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter FaceNames
        {
            get { return this.faceNames; }
            set { this.faceNames = value; }
        }

        [FilterCategory]
        [DisplayText("Availability type")]
        [Feature(Registrators.FeatureKeys.DANISH_SLOT)]
        public ListSelector AvailabilityType
        {
            get { return this.availabilityType; }
            set { this.availabilityType = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public MachineLobbyGamesMultiSelector GameType
        {
            get { return this.gameType; }
            set { this.gameType = value; }
        }
        
        [FilterCategory]
        [DisplayText("Game machine name")]
        [EditMaskString(EditMaskKeys.MachineName)]
        public string MachineName
        {
            get { return this.machineName; }
            set { this.machineName = value; }
        }

        [FilterCategory]
        [DisplayText("Jackpot name")]
        [EditMaskString(EditMaskKeys.MachineName)]
        [Feature(Registrators.FeatureKeys.DANISH_SLOT_JACKPOT)]
        public string JackpotName
        {
            get { return this.jackpotName; }
            set { this.jackpotName = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        [Feature(Registrators.FeatureKeys.DANISH_SLOT)]
        public ListSelector Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        [FilterCategory]
        [DisplayText("Reserved/Occupied by")]
        [Feature(Registrators.FeatureKeys.DANISH_SLOT)]
        [EditMaskString(EditMaskKeys.MachineName)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> HolderNickname
        {
            get { return this.holderNickname; }
            set { this.holderNickname = value; }
        }

        [FilterCategory]
        [DisplayText("Enabled")]
        [Feature(Registrators.FeatureKeys.DANISH_SLOT)]
        public BooleanSelector Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        [FilterCategory]
        [DisplayText("Test mode")]
        [Feature(Registrators.FeatureKeys.DANISH_SLOT)]
        public BooleanSelector TestMode
        {
            get { return this.testMode; }
            set { this.testMode = value; }
        }

        [FilterCategory]
        [DisplayText("Room name")]
        [Feature(Registrators.FeatureKeys.GAME_ROOMS)]
        [EditMaskString(EditMaskKeys.MachineName)]
        public string RoomName
        {
            get { return this.roomName; }
            set { this.roomName = value; }
        }

        [FilterCategory]
        [DisplayText("Used settings")]
        [Feature(Registrators.FeatureKeys.GAME_ROOMS)]
        public ListSelector UsedSettings
        {
            get { return usedSettings; }
            set { usedSettings = value; }
        }

        [FilterCategory]
        [DisplayText("Coin value")]
        [Feature(Registrators.FeatureKeys.DANISH_SLOT)]
        public CollectionMultiSelector CoinValues
        {
            get { return this.coinValues; }
            set { this.coinValues = value; }
        }

        /// <summary>
        /// Builds the wire filter one field at a time through TLConverter: selectors become GUID
        /// arrays, the text fields become prepared strings, face and coin selections become arrays,
        /// and the two boolean selectors pass their Selected value straight through. The holder
        /// object is created before SetUploadFilterData fills it, and InitFilter runs last, after
        /// all report-specific fields are set.
        /// </summary>
        public override object GetTransport()
        {
            TSlotMachineListFilter slotMachineListFilter = new TSlotMachineListFilter
            {
                datePeriod = TLConverter.PrepareDateRange(datePeriod, false),
                faceNames = TLConverter.PrepareNetworkNamesArray(faceNames),
                availabilityTypes = TLConverter.PrepareGUIDArray(availabilityType),
                gameNames = gameType.GetGameNames(null).ToArray(),
                creatorAccountMask = TLConverter.PrepareString(creator),
                machineNameMask = TLConverter.PrepareString(machineName),
                jackpotName = TLConverter.PrepareString(jackpotName),
                status = TLConverter.PrepareGUIDArray(status, false),
                testMode = testMode.Selected,
                activity = enabled.Selected,
                roomName = TLConverter.PrepareString(roomName),
                usedGameParameters = TLConverter.PrepareGUIDArray(usedSettings),
                coinValues = TLConverter.PrepareMoneyArray(coinValues)
            };
            slotMachineListFilter.holder = new THistoryGamerNickname();
            SetUploadFilterData(HolderNickname, slotMachineListFilter.holder);
            InitFilter(slotMachineListFilter);
            return slotMachineListFilter;
        }

        /// <summary>
        /// Returns the names of the fourteen public filter properties as plain strings, in the
        /// order listed, which differs from declaration order (CoinValues is sixth here). Renaming
        /// a property without updating this list leaves the names out of step.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "DatePeriod",
                "Creator",
                "FaceNames",
                "AvailabilityType",
                "GameType",
                "CoinValues",
                "RoomName",
                "MachineName",
                "JackpotName",
                "UsedSettings",
                "Status",
                "HolderNickname",
                "Enabled",
                "TestMode"
            };
        }
    }

    /// <summary>
    /// Editable model of one slot machine, used for both a new machine and an edited copy of an
    /// existing BLGameMachine; it converts to a TSlotMachine and reports input errors through
    /// Verify.
    /// </summary>
    internal class BLNewGameMachine : BLBaseLogicTransportable<TSlotMachine>, IBizObjectVerificator
    {
        #region Constructors

        /// <summary>
        /// Constructor for new game machine
        /// </summary>
        /// <param name="server"></param>
        public BLNewGameMachine(IServer server)
        {
            // The face defaults to the first key of the session's faces dictionary;
            // Enumerable.First throws if that dictionary is empty, so the server's session data
            // must list at least one face.
            var bldata = SessionDataCache.Instance[server];
            this.Face = bldata.FacesDictionary.Keys.First();
            this.machineName = "";
            this.gainLossPercent = 0;
            // New machines start disabled, out of test mode, with jackpot use on, an 82 percent
            // payout, a zero bank and a coin value of 0.1.
            this.bankPayoutPercent = 82;
            this.bankAmount = new Money(0, null);
            this.enable = false;
            this.testMode = false;
            this.useJackpot = true;
            this.coinValue = new Money(0.1M, null);
        }

        /// <summary>
        /// Constaructor for Edit game machine
        /// </summary>
        /// <param name="machine"></param>
        public BLNewGameMachine(BLGameMachine machine)
        {
            // Copies every editable field from the existing machine. Creator and player are set
            // only by this constructor, so only edited machines send a creator and a holder to the
            // server.
            this.Face = machine.Face;
            this.bankAmount = machine.Bank;
            this.machineName = machine.MachineName;
            this.bankPayoutPercent = machine.PayoutPercent;
            this.gameName = machine.GameName;
            this.gainLossPercent = machine.GainLossPrecent;
            this.enable = machine.Enabled;
            this.testMode = machine.TestMode;
            this.useJackpot = machine.UseJackpot;
            this.coinValue = machine.CoinValue;
            this.creator = machine.Creator;
            this.player = machine.Player;
            // The machine's Guid is wrapped in a new BLGUID, so the converted transport names the
            // same machine on the server.
            this.Guid = new BLGUID(machine.Guid);
            this.weightTable = machine.WeightTable;
            AvailabilityType = machine.AvailabilityType;
        }

        #endregion

        public BLBaseGUID AvailabilityType { get; set; }

        public string Face
        {
            get { return this.face; }
            set { this.face = value; }
        }

        public string MachineName
        {
            get { return this.machineName; }
            set { this.machineName = value; }
        }

        public double BankPayoutPercent
        {
            get { return this.bankPayoutPercent; }
            set { this.bankPayoutPercent = value; }
        }

        public Money BankAmount
        {
            get { return this.bankAmount; }
            set { this.bankAmount = value; }
        }

        public bool Enable
        {
            get { return this.enable; }
            set { this.enable = value; }
        }

        public bool TestMode
        {
            get { return this.testMode; }
            set { this.testMode = value; }
        }

        public bool UseJackpot
        {
            get { return this.useJackpot; }
            set { this.useJackpot = value; }
        }

        public Money CoinValue
        {
            get { return this.coinValue; }
            set { this.coinValue = value; }
        }

        public BLBaseGUID WeightTable
        {
            get { return this.weightTable; }
            set { this.weightTable = value; }
        }


        private string face;
        private string gameName;
        private string machineName;
        private readonly decimal gainLossPercent;
        private double bankPayoutPercent;
        private Money bankAmount;
        private bool enable;
        private bool testMode;
        private bool useJackpot;
        private Money coinValue;

        private readonly BLGamer creator;
        private readonly BLGamer player;
        private BLBaseGUID weightTable;

        public string GameName
        {
            get { return this.gameName; }
            set { this.gameName = value; }
        }

        /// <summary>
        /// Returns one message per failed rule, and an empty list means the model passed both
        /// checks. For example, a machine named "Reel 1" with coin value 0 yields one message:
        /// "Coin Value" followed by the CANT_BE_EMPTY text.
        /// </summary>
        public ICollection<string> Verify()
        {
            ICollection<string> result = new List<string>();
            if (StringUtils.IsTrimmedEmptyString(this.machineName))
            {
                result.Add("Game Machine Name" + Resources.CANT_BE_EMPTY);
            }
            
            // A zero or negative coin value is rejected with the same "can't be empty" wording
            // used for the name.
            if (this.coinValue.Value <= 0)
            {
                result.Add("Coin Value" + Resources.CANT_BE_EMPTY);
            }
            return result;
        }

        /// <summary>
        /// Maps the model field by field onto a TSlotMachine. Enable becomes active, and money,
        /// decimal and GUID values go through the TLConverter helpers.
        /// </summary>
        protected override TSlotMachine ConverToTransport()
        {
            TSlotMachine tslotMachine = new TSlotMachine
            {
                face = this.face,
                availabilityType = TLConverter.PrepareGuid(AvailabilityType),
                gameName = this.gameName,
                name = this.machineName,
                gainLossPercent = TLConverter.PrepareDecimal(this.gainLossPercent),
                payoutPercent = this.bankPayoutPercent,
                bankAmount = TLConverter.PrepareMoney(this.bankAmount),
                active = this.enable,
                testMode = this.testMode,
                useJackpot = this.useJackpot,
                coinValue = TLConverter.PrepareMoney(this.coinValue),
                weightTable = TLConverter.PrepareGuid(this.weightTable)
            };
            // Creator and holder are attached only when present, so a machine made by the server
            // constructor sends neither. Each gets its GUID copied from the business object after
            // CreateTransport.
            if (this.creator != null)
            {
                tslotMachine.creator = this.creator.CreateTransport();
                tslotMachine.creator.guid = this.creator.Guid.GetGuidWithoutEmptyCheck();
            }
            if (this.player != null)
            {
                tslotMachine.holder = this.player.CreateTransport();
                tslotMachine.holder.guid = this.player.Guid.GetGuidWithoutEmptyCheck();
            }
            return tslotMachine;
        }
    }

    /// <summary>
    /// Wizard model for slot machines when the DANISH_SLOT feature is off; it extends the shared
    /// game parameters wizard with a coin value, a game, a name, a room and the used-parameter
    /// choices.
    /// </summary>
    internal class BLSlotMachineWizard : BLBaseGameParametersWizard
    {
        #region Constructor

        /// <summary>
        /// A new wizard starts with the used-parameters selector filled from
        /// DYID_USED_GAME_PARAMETERS, with the true flag passed to GetTypesSelector, and every
        /// other field unset.
        /// </summary>
        public BLSlotMachineWizard(IServer server)
            : base(server)
        {
            this.usedGameParameters = TLConverter.GetTypesSelector("DYID_USED_GAME_PARAMETERS", server, true);
        }

        /// <summary>
        /// Rebuilds the wizard from server data. The coin value is converted only when the
        /// transport has one and otherwise stays null. The used-parameter selector is built from
        /// the same dictionary with the transport's own selections.
        /// </summary>
        protected BLSlotMachineWizard(TSlotMachineWizard transport, IServer server)
            : base(transport, server)
        {
            if (transport.coinValue != null)
            {
                this.coinValue = TLConverter.GetMoney(transport.coinValue, false);
            }
            this.name = transport.name;
            this.roomName = transport.roomName;
            this.gameName = transport.gameName;
            this.usedGameParameters = TLConverter.GetTypesSelector("DYID_USED_GAME_PARAMETERS", server, transport.usedGameParameters);
            this.roomID = TLConverterBase.GetBaseGUID(transport.roomGuid);
            this.roomName = transport.roomName;
        }

        #endregion

        #region Properties

        public Money CoinValue
        {
            get { return this.coinValue; }
            set { this.coinValue = value; }
        }

        public string GameName
        {
            get { return this.gameName; }
            set { this.gameName = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public BLBaseGUID RoomID
        {
            get { return this.roomID; }
            set { this.roomID = value; }
        }

        public string RoomName
        {
            get { return this.roomName; }
            set { this.roomName = value; }
        }

        public TypesSelector UsedGameParameters
        {
            get { return this.usedGameParameters; }
            set { this.usedGameParameters = value; }
        }

        #endregion

        /// <summary>
        /// InitTransport fills the base wizard fields first, then the slot-specific ones are added.
        /// The game's wizard config comes from the session cache by gameName, so gameName must be
        /// set to a game known to that cache before conversion.
        /// </summary>
        protected override TAbstractGameParametersWizard ConverToTransport()
        {
            TSlotMachineWizard tslotMachineWizard = new TSlotMachineWizard();
            InitTransport(tslotMachineWizard);
            tslotMachineWizard.name = TLConverter.PrepareString(this.name);
            tslotMachineWizard.gameName = this.gameName;
            BLGameParametersWizardConfig casinoGameWizardConfigs = SessionDataCache.Instance[this.server].GetCasinoGameWizardConfigs(this.gameName);
            // The coin value is sent only when the game's config marks it editable; otherwise the
            // field is null even if a value was entered.
            tslotMachineWizard.coinValue = (casinoGameWizardConfigs.CoinValueEditable ? TLConverter.PrepareMoney(this.coinValue) : null);
            tslotMachineWizard.usedGameParameters = TLConverter.PrepareSelected(this.usedGameParameters);
            tslotMachineWizard.roomGuid = TLConverter.PrepareGuid(this.roomID);
            tslotMachineWizard.roomName = TLConverter.PrepareString(this.roomName);
            return tslotMachineWizard;
        }

        private Money coinValue;

        private string gameName;

        private string name;

        private BLBaseGUID roomID;

        private string roomName;

        private TypesSelector usedGameParameters;
    }

    /// <summary>
    /// Read-only view of one game's weight table, keyed by parameter GUID with the parameter's
    /// value as text.
    /// </summary>
    public class BLWeightTable
    {

        public BLWeightTable(TWeightTable transport)
        {
            gameName = transport.gameName;
            // Records with a null GUID are skipped, and when a GUID repeats the first record's
            // value is kept. For example, records (A,"10"), (A,"20") and (null,"5") leave only A
            // mapped to "10".
            foreach (TServerDictionaryRecord item in transport.parameters)
            {
                if(item.guid != null && !weightTableItems.ContainsKey(new BLBaseGUID(item.guid)))
                    weightTableItems.Add(new BLBaseGUID(item.guid), item.value);
            }
        }

        public string GameName
        {
            get { return this.gameName; }

        }

        public IDictionary<BLBaseGUID, string> WeightTableItems
        {
            get { return this.weightTableItems; }

        }

        /// <summary>
        /// Finds the entry by a linear scan using BLBaseGUID.Equals rather than a dictionary
        /// lookup, and returns a new key/value pair, or null when no key matches.
        /// </summary>
        public DictionaryItem<BLBaseGUID, string> GetItem(BLBaseGUID key)
        {
            foreach (KeyValuePair<BLBaseGUID, string> keyValuePair in weightTableItems)
            {
                if (keyValuePair.Key.Equals(key))
                {
                   return new DictionaryItem<BLBaseGUID, string>(keyValuePair.Key, keyValuePair.Value);
                }
            }
            return null;
        }

        private readonly string gameName;
        private readonly IDictionary<BLBaseGUID, string> weightTableItems = new Dictionary<BLBaseGUID, string>();
    }

    /// <summary>
    /// Tree action that creates a casino game machine; the caption and permission text are both
    /// "Create casino game machine".
    /// </summary>
    internal class CreateGameMachineAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create casino game machine";
        }

        protected override string Permission
        {
            get { return "Create casino game machine"; }
        }

        /// <summary>
        /// With the DANISH_SLOT feature, creation goes through GameMachineActionLogic. Otherwise
        /// the rooms list is refreshed first, so the wizard sees current rooms, and a blank
        /// BLSlotMachineWizard is shown with both flags false.
        /// </summary>
        protected override void Execute(IServer server)
        {
            if (FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.DANISH_SLOT), server))
            {
                new GameMachineActionLogic(server, GetCaption()).Call();
            }
            else
            {
                RoomsStorage.Instance.UpdateRoomsList(server);
                SlotMachineWizardHelper.ShowSlotGameMachineWizard(new BLSlotMachineWizard(server), GetCaption(), false, false);
            }
        }
    }

    internal class EditGameMachineAction : GameMachineActionBase
    {
        public override string GetCaption()
        {
            return "Edit game machine";
        }

        protected override string Permission
        {
            get { return "Edit casino game machine"; }
        }

        /// <summary>
        /// Edits the selected machine. With DANISH_SLOT on, the caption includes the quoted machine
        /// name, for example Edit game machine "Reel 1". Without it, the wizard data is fetched
        /// from the server by the machine's Guid, and the first returned object is cast to
        /// BLSlotMachineWizard. That wizard is shown with true and the machine's current Enabled
        /// state.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            BLGameMachine machine = (BLGameMachine)selectedObject;
            if (FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.DANISH_SLOT), server))
            {
                string caption = String.Format("{0} \"{1}\"", GetCaption(), machine.MachineName);
                new GameMachineActionLogic(machine, caption).Call();
            }
            else
            {
                RoomsStorage.Instance.UpdateRoomsList(server);
                BaseMethodCall methodCall = new CasinoServiceMethodCall(MethodIdCM.GET_SLOT_MACHINE_WIZARD_DATA,
                                                                        new object[] { machine.Guid },
                                                                        server);
                methodCall.Call();
                BLSlotMachineWizard wizard = (BLSlotMachineWizard)methodCall.ReturnedObjects[0];
                SlotMachineWizardHelper.ShowSlotGameMachineWizard(wizard, GetCaption(), true, machine.Enabled);
            }
        }
    }

    internal class EnableDisableGameMachineAction : GameMachineActionBase
    {
        public override string GetCaption()
        {
            return "Enable/Disable";
        }

        protected override string Permission
        {
            get { return "Enable/Disable casino game machine"; }
        }

        /// <summary>
        /// Runs the shared GoldJackpot check first. After that, DANISH_SLOT servers always allow
        /// toggling, and other servers allow it only while the machine's room is active.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            if (!base.CheckState(selectedObject))
            {
                return false;
            }
            if (FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.DANISH_SLOT), selectedObject.Server))
            {
                return true;
            }
            return ((BLGameMachine)selectedObject).RoomActive;
        }

        /// <summary>
        /// Hands the selected machine to EnableGameMachineActionLogic, which is built for the
        /// machine's own server.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            BLGameMachine machine = (BLGameMachine)selectedObject;
            new EnableGameMachineActionLogic(machine.Server).Call(machine);
        }
    }

    /// <summary>
    /// Base for actions on a single selected machine; it hides them for any machine whose casino
    /// game lists the GoldJackpot option.
    /// </summary>
    internal abstract class GameMachineActionBase : SingleSelectionAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            BLGameMachine machine = (BLGameMachine)selectedObject;
            BLSessionData bl = SessionDataCache.Instance[machine.Server];
            // Looks up the game by the machine's GameName with the dictionary indexer, which
            // throws KeyNotFoundException if the session's casino games dictionary has no such
            // game.
            BLBaseGame casinoGame = bl.GamesConfig.CasinoGamesDictionary[machine.GameName];
            BLGamesConfigOptions gamesConfigOptions = bl.Constants.GamesConfigOptions;
            return !casinoGame.Options.Contains(gamesConfigOptions.GoldJackpot);
        }
    }
}
