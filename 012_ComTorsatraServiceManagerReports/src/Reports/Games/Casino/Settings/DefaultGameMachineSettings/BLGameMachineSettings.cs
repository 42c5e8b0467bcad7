#region Using directives

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings
{
    /// <summary>
    /// Declaration of the game machine settings entity.
    /// </summary>
    [Com.Torsatra.ServiceManager.BaseUI.ClassVersionAttribute("1.5")]
    internal class BLGameMachineSettings : Com.Torsatra.ServiceManager.Reports.Base.BLReportBaseEditable<Com.Torsatra.ServiceManager.TransportLayer.TSlotMachineSettings>
    {
        #region Public members

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="machineSettings">Game machine settings.</param>
        public BLGameMachineSettings(BLGameMachineSettings machineSettings)
          : base(machineSettings.Server)
        {
            // The copy gets its own field values. Setting a property on the copy replaces its
            // field and leaves the source object's values as they were.
            this.game = machineSettings.game;
            this.machineName = machineSettings.machineName;
            this.payoutPercent = machineSettings.payoutPercent;
            this.bank = machineSettings.bank;
            this.enabled = machineSettings.enabled;
            this.coinValue = machineSettings.coinValue;
            this.useJackpot = machineSettings.useJackpot;
            // The copy gets a new BLGUID built from the source's Guid instead of sharing the
            // source's BLGUID instance.
            this.Guid = new Com.Torsatra.ServiceManager.BizLogic.BLGUID(machineSettings.Guid);
        }

        #region Common

        /// <summary>
        /// Gets the type of the game.
        /// </summary>
        /// <value>
        /// Type of the game.
        /// </value>
        [Com.Torsatra.ServiceManager.BaseUI.CommonCategory()]
        [Com.Torsatra.ServiceManager.BaseUI.DisplayText("Game")]
        public string GameType
        {
            // game is set only by the copy and transport constructors. On an instance made by the
            // parameterless constructor, GameType and GameName throw NullReferenceException.
            get { return this.game.Caption; }
        }

        /// <summary>
        /// Gets or sets the name of the machine.
        /// </summary>
        /// <value>
        /// Name of the machine.
        /// </value>
        [Com.Torsatra.ServiceManager.BaseUI.CommonCategory()]
        [Com.Torsatra.ServiceManager.BaseUI.DisplayText("Game machine name")]
        public string MachineName
        {
            get { return this.machineName; }
            set { this.machineName = value; }
        }

        /// <summary>
        /// Gets or sets the payout percent.
        /// </summary>
        /// <value>
        /// Payout percent.
        /// </value>
        [Com.Torsatra.ServiceManager.BaseUI.CommonCategory()]
        [Com.Torsatra.ServiceManager.BaseUI.DisplayText("Payout %")]
        [Com.Torsatra.ServiceManager.BaseUI.EditMaskString(Com.Torsatra.ServiceManager.BaseUI.EditMaskKeys.NumericIntegerPositive)]
        public double PayoutPercent
        {
            // The value is a double, but the edit mask key is NumericIntegerPositive.
            get { return this.payoutPercent; }
            set { this.payoutPercent = value; }
        }

        /// <summary>
        /// Gets or sets the bank.
        /// </summary>
        /// <value>
        /// Bank.
        /// </value>
        [Com.Torsatra.ServiceManager.BaseUI.CommonCategory()]
        [Com.Torsatra.ServiceManager.BaseUI.DisplayText("Game bank")]
        [Com.Torsatra.ServiceManager.BaseUI.EditMaskString(Com.Torsatra.ServiceManager.BaseUI.EditMaskKeys.MoneyPositive)]
        [System.ComponentModel.ReadOnly(true)]
        public Com.Torsatra.ServiceManager.Reports.Common.Money Bank
        {
            // ReadOnly(true) affects only attribute-driven editing. Code still sets Bank through
            // this setter, as the edit form's save does.
            get { return this.bank; }
            set { this.bank = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="BLGameMachineSettings"/> is use jackpot.
        /// </summary>
        /// <value>
        ///   <c>true</c> if use jackpot; otherwise, <c>false</c>.
        /// </value>
        [Com.Torsatra.ServiceManager.BaseUI.CommonCategory()]
        [Com.Torsatra.ServiceManager.BaseUI.DisplayText("Jackpot used")]
        [Com.Torsatra.ServiceManager.BaseUI.Feature(Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys.DANISH_SLOT_JACKPOT)]
        public bool UseJackpot
        {
            // This uses the same DANISH_SLOT_JACKPOT feature key that
            // GameMachineSettingActionLogic checks to fill JackpotEnabled on the form bean.
            get { return this.useJackpot; }
            set { this.useJackpot = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="BLGameMachineSettings"/> is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        [Com.Torsatra.ServiceManager.BaseUI.CommonCategory()]
        [Com.Torsatra.ServiceManager.BaseUI.DisplayText("Enabled")]
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// Gets or sets the coin value.
        /// </summary>
        /// <value>
        /// Coin value.
        /// </value>
        [Com.Torsatra.ServiceManager.BaseUI.CommonCategory()]
        [Com.Torsatra.ServiceManager.BaseUI.DisplayText("Coin value")]
        [Com.Torsatra.ServiceManager.BaseUI.EditMaskString(Com.Torsatra.ServiceManager.BaseUI.EditMaskKeys.MoneyPositive)]
        public Com.Torsatra.ServiceManager.Reports.Common.Money CoinValue
        {
            get { return this.coinValue; }
            set { this.coinValue = value; }
        }

        /// <summary>
        /// Gets the name of the game.
        /// </summary>
        /// <value>
        /// The name of the game.
        /// </value>
        public string GameName
        {
            get { return this.game.Name; }
        }


        #endregion

        #region Implementation of the BLBase

        /// <summary>
        /// Checks whether bean fields are valid.
        /// </summary>
        public override System.Collections.Generic.ICollection<string> Verify()
        {
            // The result is never null. An empty collection means the settings are valid, and
            // callers test for emptiness.
            ICollection<string> result = new List<string>();

            if (StringUtils.IsTrimmedEmptyString(this.machineName))
            {
                result.Add("Game Machine Name can't be empty");
            }

            // Zero counts as empty, so the coin value must be strictly above zero; 0 and -1 are
            // both rejected.
            if (this.coinValue.Value <= 0)
            {
                result.Add("Coin Value can't be empty");
            }

            return result;
        }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <returns>Position caption (text could be displayed in the column header, property window, etc.).</returns>
        public override string GetCaption()
        {
            return "Game Machine Settings";
        }

        /// <summary>
        /// Converts bean to the transport layer object.
        /// </summary>
        /// <returns>Bean object converted to the transport layer object.</returns>
        protected override Com.Torsatra.ServiceManager.TransportLayer.TSlotMachineSettings ConverToTransport()
        {
            // The game goes out by Name, not Caption. Name is also the key the transport
            // constructor uses to look it up in CasinoGamesDictionary, so a round trip finds the
            // same game.
            return new Com.Torsatra.ServiceManager.TransportLayer.TSlotMachineSettings
            {
                gameName = this.game.Name,
                machineName = this.machineName,
                payoutPercent = this.payoutPercent,
                coinValue = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(this.coinValue),
                bankAmount = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareMoney(this.bank),
                useJackpot = this.useJackpot,
                enabled = this.enabled
            };
        }

        /// <summary>
        /// Gets the order of properties.
        /// </summary>
        /// <returns>List of strings representing the order of property names</returns>
        public override string[] GetOrderProperties()
        {
            // These are property names as plain strings and are not checked by the compiler.
            // Renaming a property means updating this list, or the property drops out of the
            // ordering.
            return new[] { "GameType", "MachineName", "CoinValue", "PayoutPercent", "Bank", "UseJackpot", "Enabled" };
        }

        #endregion


        #endregion

        #region Private members

        #region Private fields

        /// <summary>
        /// Base game.
        /// </summary>
        private readonly Com.Torsatra.ServiceManager.Reports.Common.Games.BLBaseGame game;

        /// <summary>
        /// Machine name.
        /// </summary>
        private string machineName;

        /// <summary>
        /// Payout percent.
        /// </summary>
        private double payoutPercent;

        /// <summary>
        /// Game bank.
        /// </summary>
        private Com.Torsatra.ServiceManager.Reports.Common.Money bank;

        /// <summary>
        /// The enabled indicator.
        /// </summary>
        private bool enabled;

        /// <summary>
        /// The coin value.
        /// </summary>
        private Com.Torsatra.ServiceManager.Reports.Common.Money coinValue;

        /// <summary>
        /// The use jackpot flag.
        /// </summary>
        private bool useJackpot;

        #endregion

        #region Private functionality

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="settings">Game machine settings.</param>
        /// <param name="server">Server object.</param>
        protected BLGameMachineSettings(Com.Torsatra.ServiceManager.TransportLayer.TSlotMachineSettings settings, IServer server)
          : base(settings, server)
        {
            // settings.gameName must be a key in this server's cached casino games config.
            this.game = SessionDataCache.Instance[server].GamesConfig.CasinoGamesDictionary[settings.gameName];
            this.machineName = settings.machineName;
            this.payoutPercent = settings.payoutPercent;
            this.bank = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(settings.bankAmount, false);
            this.enabled = settings.enabled;
            this.coinValue = TLConverter.GetMoney(settings.coinValue, true);
            this.useJackpot = settings.useJackpot;
        }
        /// <summary>
        /// This leaves every field at its default, including game as null and coinValue unset.
        /// </summary>
        protected BLGameMachineSettings()
        {
        }
        #endregion

        #endregion
    }
}
