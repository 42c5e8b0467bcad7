using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator
{
    /// <summary>
    /// Plain data and callback holder shared by the action logic and the form; neither side
    /// references the other directly.
    /// </summary>
    class UniSimulatorStrategyBean
    {
        private ComboDictionaryItems<BLBaseGUID> strategyTypeItems;
        private ComboDictionaryItems<BLBaseGUID> strategyStatusItems;
        private string strategyName;
        private decimal initialBalance;
        private int botsNumber;
        private bool inactive;
        private bool editMode;
        private bool enableNow;
        private double actionDelay;
        private bool allowRebuy;
        private int buyIn;
        private int roundNumber;
        private decimal coinValueFrom;
        private decimal coinValueTo;
        private string mashineName;
        private bool coinValueEditable;

        /// <summary>
        /// Set by the form; called with whether the save call returned data.
        /// </summary>
        public BoolHandler OnSaveFinished;

        /// <summary>
        /// Gets or sets the strategy name.
        /// </summary>
        /// <value>The strategy name.</value>
        public String StrategyName
        {
            get { return strategyName; }
            set { strategyName = value; }
        }
        /// <summary>
        /// Gets or sets the initial balance.
        /// </summary>
        /// <value>The strategy initial balance.</value>
        public decimal InitialBalance
        {
            get { return initialBalance; }
            set { initialBalance = value; }
        }
        /// <summary>
        /// Gets or sets the bots number.
        /// </summary>
        /// <value>The bots number.</value>
        public int BotsNumber
        {
            get { return botsNumber; }
            set { botsNumber = value; }
        }

        /// <summary>
        /// Gets or sets the available strategy types with chosen one.
        /// </summary>
        /// <value>The available strategy types with chosen one.</value>
        public ComboDictionaryItems<BLBaseGUID> StrategyTypeItems
        {
            get { return strategyTypeItems; }
            set { strategyTypeItems = value; }
        }
        /// <summary>
        /// Gets or sets the available strategy statuses with chosen one.
        /// </summary>
        /// <value>The available strategy statuses with chosen one.</value>
        public ComboDictionaryItems<BLBaseGUID> StrategyStatusItems
        {
            get { return strategyStatusItems; }
            set { strategyStatusItems = value; }
        }

        public double ActionDelay
        {
            get { return actionDelay; }
            set { actionDelay = value; }
        }
        public bool AllowRebuy
        {
            get { return allowRebuy; }
            set { allowRebuy = value; }
        }
        public int BuyIn
        {
            get { return buyIn; }
            set { buyIn = value; }
        }
        public int RoundNumber
        {
            get { return roundNumber; }
            set { roundNumber = value; }
        }

        public decimal CoinValueTo
        {
            get { return coinValueTo; }
            set { coinValueTo = value; }
        }
        public decimal CoinValueFrom
        {
            get { return coinValueFrom; }
            set { coinValueFrom = value; }
        }
        public string MashineName
        {
            get { return mashineName; }
            set { mashineName = value; }
        }
        public bool CoinValueEditable
        {
            get { return coinValueEditable; }
            set { coinValueEditable = value; }
        }

        public ValidityData MashineNameMask { get; set; }
        public ValidityData RoundNumberMask { get; set; }
        public ValidityData BuyInMask { get; set; }

        /// <summary>
        /// Set by the action logic; the form calls it when the wallet combo changes, to refresh
        /// CurrencyCode.
        /// </summary>
        public SimpleHandler WalletChanged;
        /// <summary>
        /// Gets or sets the selected inactive state.
        /// </summary>
        /// <value>The selected value.</value>
        public bool Inactive
        {
            get { return inactive; }
            set { inactive = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [edit mode].
        /// </summary>
        /// <value><c>true</c> if [edit mode]; otherwise, <c>false</c>.</value>
        public Boolean EditMode
        {
            get { return editMode; }
            set { editMode = value; }
        }
        /// <summary>
        /// Gets or sets whether the bot should run now.
        /// </summary>
        /// <value>Whether the bot should run now.</value>
        public bool EnableNow
        {
            get { return enableNow; }
            set { enableNow = value; }
        }
        public string CurrencyCode { get; set; }
        private ComboDictionaryItems<BLBaseGUID> walletTypeItems;
        /// <summary>
        /// Gets or sets the wallet of the balance items.
        /// </summary>
        /// <value>The wallet items.</value>
        public ComboDictionaryItems<BLBaseGUID> WalletTypeItems
        {
            get { return walletTypeItems; }
            set { walletTypeItems = value; }
        }

        /// <summary>
        /// Bound to the face selector; true only when the server has the DANISH_SLOT feature.
        /// </summary>
        public bool FaceVisible
        {
            get;
            set;
        }
        public ICollection<string> Faces
        {
            get;
            set;
        }
        public string Face
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the strategy types.
        /// </summary>
        /// <value>The strategy types.</value>
        public BLBotStrategyTypes BotStrategyTypes { get; set; }

        /// <summary>
        /// Set by the action logic just before the form opens; the form calls it to start the
        /// asynchronous save.
        /// </summary>
        public SimpleHandler Save;

        /// <summary>
        /// Set by the form; the action logic calls it after showing the form so the controls pick
        /// up the bean values.
        /// </summary>
        public SimpleHandler FieldsUpdate;


    }
}
