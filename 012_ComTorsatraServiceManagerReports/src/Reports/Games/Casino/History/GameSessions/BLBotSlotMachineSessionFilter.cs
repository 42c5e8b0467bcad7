/*
 * Base for filters that select bot slot machine game sessions and turn those choices into a
 * TBotSlotMachineSessionFilter. Most criteria are filter properties backed by private fields. The
 * strategy and bot id lists are protected and not serialized, and subclasses supply Ids.
 * GetTransport reads every field, combines the game and wallet selectors into a list of game
 * names, and passes the result to the base InitFilter before returning it.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    abstract class BLBotSlotMachineSessionFilter : BLReportBaseFilter, IGUIDListFilter
    {
        protected BLBotSlotMachineSessionFilter()
        {}

        protected BLBotSlotMachineSessionFilter(IServer server) : base(server)
        {}
        
        protected BLBotSlotMachineSessionFilter( SerializationInfo si, StreamingContext ctx ) : base( si, ctx )
        {}

        /// <summary>
        /// The game selector computes the game names from the wallet ids selected in Wallets, so
        /// both selectors feed that one transport field. InitFilter is called only after every
        /// field has been set.
        /// </summary>
        public override object GetTransport()
        {
            TBotSlotMachineSessionFilter tPlayerStrategyFilter = new TBotSlotMachineSessionFilter
            {
                botIds = botIds.PrepareGUIDArray(),
                botName = botName.PrepareString(),
                availabilityTypes= availabilityType.PrepareGUIDArray( ),
                gameNames = games.GetGameNames(wallets.GetSelectedIds()).ToArray( ),
                machineName = machineName.PrepareString(),
                startDate = startDate.PrepareDateRange(),
                strategyIds = strategyIds.PrepareGUIDArray(),
                strategyName = strategyName.PrepareString(),
                roomName = roomName.PrepareString()
            };

            InitFilter(tPlayerStrategyFilter);
            return tPlayerStrategyFilter;
        }

        [FilterCategory]
        [DisplayText("Start date")]
        public BLDateTimeRange StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        [FilterCategory]
        [DisplayText("Availability type")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public ListSelector AvailabilityType
        {
            get { return availabilityType; }
            set { availabilityType = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public MachineLobbyGamesMultiSelector Games
        {
            get { return games; }
            set { games = value; }
        }

        [FilterCategory]
        [DisplayText("Game machine")]
        [EditMaskString( EditMaskKeys.StringWithQuestionMarkAndAsterisk )]
        public string MachineName
        {
            get { return machineName; }
            set { machineName = value; }
        }

        [FilterCategory]
        [DisplayText("Bot nickname")]
        [EditMaskString(EditMaskKeys.StringWithQuestionMarkAndAsterisk)]
        public string BotName
        {
            get { return botName; }
            set { botName = value; }
        }

        [FilterCategory]
        [DisplayText("Strategy name")]
        [EditMaskString(EditMaskKeys.StringWithQuestionMarkAndAsterisk)]
        public string StrategyName
        {
            get { return strategyName; }
            set { strategyName = value; }
        }

        [FilterCategory]
        [DisplayText("Room name")]
        [Feature(FeatureKeys.GAME_ROOMS)]
        [EditMaskString(EditMaskKeys.StringWithQuestionMarkAndAsterisk)]
        public string RoomName
        {
            get { return roomName; }
            set { roomName = value; }
        }

        /// <summary>
        /// Unlike the properties around it, this one carries no filter category attribute. It backs
        /// the strategyIds list that GetTransport sends.
        /// </summary>
        public BLGUIDList StrategyIds { get { return strategyIds; } set { strategyIds = value; } }

        [FilterCategory]
        [DisplayText("Currency")]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set {  wallets = value; }
        }

        private string botName;

        /// <summary>
        /// Supplies the selected wallet ids that GetTransport passes to the game selector.
        /// </summary>
        [CurrencySelector(WalletAttribute.External, false)]
        private WalletGroupedMultiSelector wallets;

        private MachineLobbyGamesMultiSelector games;

        private string machineName;

        private BLDateTimeRange startDate;

        private string strategyName;

        /// <summary>
        /// strategyIds and botIds are marked NonSerialized, so default field serialization does not
        /// keep them when the filter is saved.
        /// </summary>
        [NonSerialized]
        protected BLGUIDList strategyIds;

        [NonSerialized]
        protected BLGUIDList botIds;

        private string roomName;
        
        [DictionarySelector(DictionariesEnum.DYID_SLOT_MACHINE_AVAILABILITY_TYPE, true)]
        private ListSelector availabilityType;
        /// <summary>
        /// Each subclass decides which list Ids reads and writes.
        /// </summary>
        public abstract BLGUIDList Ids { get; set; }
    }
}
