/*
 * Runs the edit dialog for one game machine setting. The constructor keeps the setting and its
 * server and builds a bean whose Save callback points back into this class. Call then looks up the
 * game template in the session cache, fills a new GameMachineSettingForm and shows it. When Save
 * runs, a copy of the original setting receives the form's values, is verified, and is sent
 * asynchronously with SET_SLOT_MACHINE_SETTINGS; the result reaches the form through the bean's
 * UpdateGUIAfterSaving. Save reads this.form, so Call has to run first, and the original setting
 * object is only read.
 */
#region Using directives

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings
{
    /// <summary>
    /// The GameMachineSettingActionLogic - a helper class for the Edit game machine action.
    /// </summary>
    internal class GameMachineSettingActionLogic
    {
        #region Public members

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="gameMachineSettings">The game machine settings.</param>
        public GameMachineSettingActionLogic(Reports.Games.Casino.Settings.DefaultGameMachineSettings.BLGameMachineSettings gameMachineSettings)
        {
            this.gameMachineSettings = gameMachineSettings;
            this.server = gameMachineSettings.Server;

            this.bean = new GameMachineSettingBean();
            // Jackpot editing is offered only when the server has the DANISH_SLOT_JACKPOT feature.
            this.bean.JackpotEnabled = FeatureManager.Instance.HasFeature(new BaseUI.Feature(FeatureKeys.DANISH_SLOT_JACKPOT), this.server, null);
            // Save is reached only through this handler on the bean, and the bean is handed to the
            // form in Call.
            this.bean.Save = new SimpleHandler(this.Save);
        }

        /// <summary>
        /// Calls this instance.
        /// </summary>
        public void Call()
        {
            var sessionData = SessionDataCache.Instance[this.server];
            var gameTemplate = sessionData.GamesConfig.CasinoGamesDictionary[this.gameMachineSettings.GameName];
            var gamesConfigOptions = sessionData.Constants.GamesConfigOptions;
            // A game counts as weight-free when its template options contain the server's
            // WeightFree constant, and only then does the form get a list of payout percents to
            // choose from.
            this.bean.WeightFree = gameTemplate.Options.Contains(gamesConfigOptions.WeightFree);

            // Each Call creates a fresh form and replaces the previous one, so Save reads the
            // latest form.
            this.form = new GameMachineSettingForm(this.bean);

            if (this.bean.WeightFree)
            {
                this.form.AddPayoutPercents(GameMachinePayoutPercentsHelper.GetPayoutPercents(gameTemplate, gamesConfigOptions));
            }

            this.form.Text = Resources.EDIT_GAME_MACHINE_SETTING;
            this.form.MachineNameMaxLength = LocalValidityMasks.Chars50.Length;
            this.form.GameName = gameTemplate.Caption;
            this.form.MachineName = this.gameMachineSettings.MachineName;
            this.form.BankAmount = this.gameMachineSettings.Bank;
            this.form.UseJakpot = this.gameMachineSettings.UseJackpot;
            this.form.PayoutPercent = this.gameMachineSettings.PayoutPercent;
            // Only the numeric amount goes to the form; Save rebuilds a Money from it.
            this.form.CoinValue = this.gameMachineSettings.CoinValue.Value;
            this.form.Enable = this.gameMachineSettings.Enabled;
            this.form.Show();
        }
        #endregion

        #region Private members
        /// <summary>
        /// Saves this object.
        /// </summary>
        private void Save()
        {
            // Edits go onto a copy that keeps the game and a new GUID built from the original's,
            // so the original object is not modified whether the save succeeds or not.
            var settings = new BLGameMachineSettings(this.gameMachineSettings);

            settings.MachineName = this.form.MachineName;
            settings.Bank = this.form.BankAmount;
            settings.UseJackpot = this.form.UseJakpot;
            settings.Enabled = this.form.Enable;
            settings.CoinValue = new Money(this.form.CoinValue, null, false);
            settings.PayoutPercent = this.form.PayoutPercent;

            ICollection<string> issues = settings.Verify();
            // Verify flags a machine name that IsTrimmedEmptyString rejects and any coin value of
            // zero or less; for example, a coin value of 0 yields "Coin Value can't be empty". Any
            // issue stops the save before a server call, and the form is told false.
            if (!CollectionUtils.IsEmpty(issues))
            {
                MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(issues));
                this.bean.UpdateGUIAfterSaving?.Invoke(false);
                return;
            }

            // SavingCompleted is passed as the completion callback for the asynchronous call.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_SLOT_MACHINE_SETTINGS, this.server, new object[] { settings }, this.SavingCompleted);
        }

        /// <summary>
        /// Savings the completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">Event args.</param>
        private void SavingCompleted(object sender, Com.Torsatra.ServiceManager.CommManagers.AsyncCallEventArgs eventArgs)
        {
            if (this.bean.UpdateGUIAfterSaving != null)
            {
                // IsLoaded is passed through as the success flag, so the form learns of a failed
                // server call the same way as a failed validation.
                this.bean.UpdateGUIAfterSaving(eventArgs.IsLoaded);
            }
        }

        #endregion

        #region Private members

        #region Private fields

        /// <summary>
        /// Bean used by the edit form.
        /// </summary>
        private readonly GameMachineSettingBean bean;

        /// <summary>
        /// Instance of the game machine settings to be edited.
        /// </summary>
        private readonly Reports.Games.Casino.Settings.DefaultGameMachineSettings.BLGameMachineSettings gameMachineSettings;

        /// <summary>
        /// Server instance.
        /// </summary>
        private readonly IServer server;

        /// <summary>
        /// Game machine setting edit form.
        /// </summary>
        private GameMachineSettingForm form;

        #endregion

        #endregion
    }
}
