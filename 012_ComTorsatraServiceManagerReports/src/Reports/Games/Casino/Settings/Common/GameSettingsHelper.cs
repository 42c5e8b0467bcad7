/*
 * Loads a game's settings from a game parameters wizard object into a settings form, and later
 * writes the edited values back. ShowPages and InitGameSettingsForm both read a per-game wizard
 * config from the server's cached session data. That config, plus which wizard sections are
 * non-null, decides which pages and controls are shown and filled. FillGameParametersWizard writes
 * values back under the same conditions, rebuilds the jackpot collection and always creates a new
 * game math object. Jackpot rows open an edit dialog through JackpotSettingsHelper, which copies a
 * jackpot's values in and checks amounts on save. It then either refreshes the grid or sends a
 * set-jackpot call to the server.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;

using DevExpress.XtraGrid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common 
{
    internal static class GameSettingsHelper
    {
        /// <summary>
        /// Clears the control, then sets it up for casino game math only; any other game math type
        /// throws LogicException. A non-empty AllowedPayoutPercents list switches the control to
        /// predefined choices, and the generic flags and payout percent are copied last.
        /// </summary>
        private static void InitGameMathSettings(GameMathSettingsControl control, BLBaseGameMath gameMath) 
        {
            control.ClearSettings();
            control.PayoutPercentValueMask = LocalValidityMasks.Percent;

            if (gameMath is BLCasinoGameMath) 
            {
                var casinoGameMath = (BLCasinoGameMath) gameMath;
                if (!CollectionUtils.IsEmpty(casinoGameMath.AllowedPayoutPercents)) 
                {
                    control.PredefinedPayoutPercents = true;
                    control.AllowedPayoutPercents = casinoGameMath.AllowedPayoutPercents;
                }

                control.ProbabilityMeasuresVisible = false;
            } 
            else 
                throw new LogicException("Unknown game math type: " + gameMath.GetType());

            // The free slider range (0 to 200, tick every 20) is set only when no predefined list
            // was applied. The cast assumes PayoutSettingsControl is a VerticalSettingsControl and
            // throws InvalidCastException otherwise.
            if (!control.PredefinedPayoutPercents) 
            {
                var payoutControl = (VerticalSettingsControl) control.PayoutSettingsControl;
                payoutControl.Min = 0;
                payoutControl.Max = 200;
                payoutControl.TickFrequency = 20;
            }

            control.SupportsNaturalGame = gameMath.SupportsNaturalGame;
            control.SupportsPayoutPercent = gameMath.SupportsPayoutPercent;
            control.UsePayoutPercent = gameMath.UsePayoutPercent;
            control.PayoutPercent = gameMath.PayoutPercent;
        }

        /// <summary>
        /// Builds a slider from 0 to 256 with a tick every 51, so 256 / 51 gives five tick
        /// intervals. When isSplitted is true, the splitter subclass is used instead of the plain
        /// control.
        /// </summary>
        private static VerticalSettingsControl CreateGameSettingControl(string caption, int value, bool isSplitted) 
        {
            VerticalSettingsControl result = isSplitted
                ? new VerticalSplitterSettingsControl() : new VerticalSettingsControl();
            result.Caption = caption;
            result.ValueMask = LocalValidityMasks.Integer3;
            result.Min = 0;
            result.Max = 256;
            result.TickFrequency = 51;
            // Value is assigned after Min and Max, so it is applied against the 0 to 256 range.
            result.Value = value;
            return result;
        }

        private static BLGameParametersWizardConfig GetGameParametersWizardConfig(IServer server, string gameName)
        {
            return GetSessionData(server).GetCasinoGameWizardConfigs(gameName);
        }

        /// <summary>
        /// Always returns a new BLCasinoGameMath filled from the control's current values, not the
        /// wizard's previous object. This happens only when the config's GUI variant equals the
        /// Empty constant; any other variant throws LogicException.
        /// </summary>
        private static BLBaseGameMath CreateGameMath(GameMathSettingsControl gameMathSettingsControl, IServer server, string gameName)
        {
            var config = GetGameParametersWizardConfig(server, gameName);
            var casinoGameMathGui = GetSessionData(server).Constants.CasinoGameMathGui;

            BLCasinoGameMath gameMath;

            BLBaseGUID guiVariant = config.GuiVariantGuid;
            if (guiVariant.Equals(casinoGameMathGui.Empty))
                gameMath = new BLCasinoGameMath();
            else 
                throw new LogicException("Unknown guiVariantGuid type: " + guiVariant.GetType());

            gameMath.PayoutPercent = gameMathSettingsControl.PayoutPercent;
            gameMath.UsePayoutPercent = gameMathSettingsControl.UsePayoutPercent;
            gameMath.SupportsNaturalGame = gameMathSettingsControl.SupportsNaturalGame;
            gameMath.SupportsPayoutPercent = gameMathSettingsControl.SupportsPayoutPercent;

            return gameMath;
        }

        private static void InitGameMathSettingsControl(GameMathSettingsControl control, BLBaseGameMath gameMath)
        {
            InitGameMathSettings(control, gameMath);
        }
        /// <summary>
        /// The currency code stays an empty string when the bank amount has no wallet. The reserved
        /// amount is handed over raw with the server's format provider, so the control formats it
        /// the way the server does.
        /// </summary>
        private static void InitAutocontrolControl(AutocontrolControl control, BLAutocontrol autocontrol, IServer server)
        {
            control.BankAmountMask = LocalValidityMasks.Currency;
            control.AutoControl = autocontrol.Controlled;

            string currencyCode = string.Empty;
            Money bankAvailableAmount = autocontrol.BankAvailableAmount;
            if (bankAvailableAmount.Wallet != null)
                currencyCode = GetSessionData(server).GetWalletCurrencyCode(bankAvailableAmount.Wallet);

            control.SetBankAmount(bankAvailableAmount.Value, currencyCode);

            IFormatProvider serverFormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
            control.SetBankReservedAmount(autocontrol.BankReservedAmount, serverFormatProvider);
        }

        /// <summary>
        /// A positive MaxLossChain turns the comfortable play option on; zero turns it off. For
        /// example, 5 gives ComfortablePlay true with chain length 5, and 0 gives false.
        /// FillGameParametersWizard reverses this by storing 0 when the option is unchecked.
        /// </summary>
        private static void InitComfortablePlayAutocontrolControl(AutocontrolControl control, BLComfortablePlay comfortablePlay)
        {
            control.ChainMaxLengthMask = LocalValidityMasks.Integer2;
            control.ChainMaxLength = comfortablePlay.MaxLossChain;
            control.ComfortablePlayEnabled = comfortablePlay.SupportsComfortablePlay;
            control.ComfortablePlay = comfortablePlay.MaxLossChain > 0;
        }

        private static void InitJackpotsSettingsControl(JackpotsSettingsControl control, IServer server, BLJackpots jackpots)
        {
            control.TotalJackpotsMask = LocalValidityMasks.Percent;

            control.DataSource = jackpots.Jackpots;

            // OnOpenLink
            EditJackpotInfoForm form = null;
            // form is captured by the closure, so each jackpots control keeps at most one open
            // dialog. While it is open, a click on any row brings it to the front and
            // reinitializes it with the clicked jackpot. Otherwise a new dialog is made, using the
            // currency of the clicked jackpot's wallet.
            control.OnOpenLink = jackpot =>
            {
                if (form != null && !form.IsDisposed)
                    form.BringToFront();
                else
                {
                    var jackpotBean = new JackpotBean();
                    BLBaseGUID walletID = jackpot.WalletId;
                    jackpotBean.CurrencyCode = GetSessionData(server).GetWalletCurrencyCode(walletID);
                    form = new EditJackpotInfoForm(jackpotBean);
                }

                JackpotSettingsHelper.ShowEditJackpotsettingsForm(form, jackpot, control.GridControl);
            };
        }

        /// <summary>
        /// Builds the summary line and decides whether saving is allowed; only TotalJackpots is
        /// counted, and only when the wizard has jackpots. For example, 12.5 with editable
        /// autocontrol gives " + Total Jackpot % = 12.5" as normal text. Exactly 100 shows as a
        /// warning but still saves. 100.4 adds "Warning!" and disables saving.
        /// </summary>
        private static void UpdateInfoText(BLGameParametersWizardConfig gameParametersWizardConfig, BLBaseGameParametersWizard gameParametersWizard, JackpotsSettingsControl jackpotsSettingsControl, BaseGameSettingsForm form)
        {
            double totalPercents = 0;
            string info = string.Empty;
            if (gameParametersWizardConfig.AutocontrolEditable && gameParametersWizard.Jackpots != null)
                info += " + ";
            if (gameParametersWizard.Jackpots != null)
            {
                info += "Total Jackpot % ";
                totalPercents += jackpotsSettingsControl.TotalJackpots;
            }

            info += "= " + totalPercents.ToString("n1");
            if (totalPercents < 100)
            {
                form.TotalText = info;
                form.EnableSaving = true;
            }
            else if (totalPercents == 100)
            {
                form.TotalWarningText = info;
                form.EnableSaving = true;
            }
            else if (totalPercents > 100)
            {
                form.TotalWarningText = "Warning! " + info + "\nCummulative charge must be equals or lower than 100%!";
                form.EnableSaving = false;
            }
        }

        private static BLSessionData GetSessionData(IServer server)
        {
            return SessionDataCache.Instance[server];
        }

        /// <summary>
        /// The game math page is always enabled; the autocontrol page is enabled when either
        /// autocontrol or comfortable play is editable.
        /// </summary>
        public static void ShowPages(BaseGameSettingsForm form, IServer server, string gameName)
        {
            BLGameParametersWizardConfig gameParametersWizardConfig = GetGameParametersWizardConfig(server, gameName);

            form.GameMathSettingsEnabled = true;
            form.AutocontrolControlSettingsEnabled = gameParametersWizardConfig.AutocontrolEditable ||
                                                     gameParametersWizardConfig.ComfortPlayEditable;
        }

        public static void InitGameSettingsForm(BaseGameSettingsForm form, BLBaseGameParametersWizard gameParametersWizard, string gameName)
        {
            IServer server = gameParametersWizard.Server;
            BLGameParametersWizardConfig gameParametersWizardConfig = GetGameParametersWizardConfig(server, gameName);

            // Game math is loaded only when the wizard has one; otherwise the control keeps
            // whatever it held before.
            GameMathSettingsControl gameMathSettingsControl = form.GameMathSettingsControl;
            BLBaseGameMath gameMath = gameParametersWizard.GameMath;
            if (gameMath != null)
                InitGameMathSettingsControl(gameMathSettingsControl, gameMath);

            AutocontrolControl autocontrolControl = form.AutocontrolControl;
            JackpotsSettingsControl jackpotsSettingsControl = form.JackpotsSettingsControl;

            // The format provider is given to the jackpots control before any jackpot data is
            // bound.
            IFormatProvider serverFormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
            jackpotsSettingsControl.SetFormatProvider(serverFormatProvider);

            BLAutocontrol autocontrol = gameParametersWizard.Autocontrol;
            if (gameParametersWizardConfig.AutocontrolEditable && autocontrol != null) 
            {
                autocontrolControl.AutoControlVisible = true;

                BLSessionData sessionData = GetSessionData(server);

                BLBaseGame currentGame = sessionData.GamesConfig.CasinoGamesDictionary[gameName];
                // Autocontrol is marked immutable when the game's wallet is not among the Free
                // wallet types. The flag goes to EnableAutoControlSettings before the values are
                // loaded.
                bool immutableAutoControl = !sessionData.GetWalletTypes(WalletAttributes.Free).Keys.Contains(currentGame.Wallet);

                autocontrolControl.EnableAutoControlSettings(immutableAutoControl);
                InitAutocontrolControl(autocontrolControl, autocontrol, server);
            } else
                autocontrolControl.AutoControlVisible = false;

            BLComfortablePlay comfortablePlay = gameParametersWizard.ComfortablePlay;
            if (gameParametersWizardConfig.ComfortPlayEditable && comfortablePlay != null) 
            {
                autocontrolControl.ComfortablePlayVisible = true;
                InitComfortablePlayAutocontrolControl(autocontrolControl, comfortablePlay);
            } else
                autocontrolControl.ComfortablePlayVisible = false;

            var jackpots = gameParametersWizard.Jackpots;
            if (jackpots != null)
            {
                form.JackpotsSettingsEnabled = true;

                InitJackpotsSettingsControl(jackpotsSettingsControl, server, jackpots);
                // The handler is attached before TotalJackpots is assigned below. If that
                // assignment raises JackpotChanged, the info text and per-row percents are
                // computed at first display. Each call to this method adds one more handler.
                jackpotsSettingsControl.JackpotChanged += () =>
                {
                    UpdateInfoText(gameParametersWizardConfig, gameParametersWizard, jackpotsSettingsControl, form);
                    UpdateJackpots(jackpotsSettingsControl.GridControl, jackpotsSettingsControl.TotalJackpots);
                };

                jackpotsSettingsControl.TotalJackpots = jackpots.JackpotsPercent;
            }
        }

        private static void UpdateJackpots(GridControl gridControl, double totalJackpots)
        {
            // Each row's JackpotPercent is derived from the shared total. For example, a total of
            // 10 and a row Percent of 0.3 give 3. RefreshDataSource then redraws the grid with the
            // new values.
            foreach (BLJackpotSettings jackpot in (ICollection<BLJackpotSettings>) gridControl.DataSource)
                jackpot.JackpotPercent = totalJackpots * jackpot.Percent;

            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// Copies control values back under the same editable-and-present conditions used by
        /// InitGameSettingsForm, so hidden sections keep their previous values.
        /// </summary>
        public static void FillGameParametersWizard(BaseGameSettingsForm form, BLBaseGameParametersWizard gameParametersWizard, string gameName) 
        {
            AutocontrolControl autocontrolControl = form.AutocontrolControl;
            JackpotsSettingsControl jackpotsSettingsControl = form.JackpotsSettingsControl;
            GameMathSettingsControl gameMathSettingsControl = form.GameMathSettingsControl;

            BLAutocontrol autocontrol = gameParametersWizard.Autocontrol;
            BLComfortablePlay comfortablePlay = gameParametersWizard.ComfortablePlay;
            BLGameParametersWizardConfig gameParametersWizardConfig = GetGameParametersWizardConfig(gameParametersWizard.Server, gameName);
            if (gameParametersWizardConfig.AutocontrolEditable && gameParametersWizard.Autocontrol != null)
            {
                autocontrol.Controlled = autocontrolControl.AutoControl;
                // Only the amount comes from the control; the original wallet is kept in the new
                // Money value.
                autocontrol.BankAvailableAmount = new Money(autocontrolControl.BankAmount, autocontrol.BankAvailableAmount.Wallet);
            }

            if (gameParametersWizardConfig.ComfortPlayEditable && comfortablePlay != null)
                comfortablePlay.MaxLossChain = autocontrolControl.ComfortablePlay ? autocontrolControl.ChainMaxLength : 0;
            
             if (gameParametersWizard.Jackpots != null)
             {
                // The wizard's jackpot collection is replaced by a new BLJackpots holding the grid
                // rows, which are the jackpot objects edited in place through the dialog.
                var jackpots = new BLJackpots();

                foreach (BLJackpotSettings jackpot in (ICollection<BLJackpotSettings>) jackpotsSettingsControl.DataSource)
                    jackpots.AddJackpot(jackpot);

                gameParametersWizard.Jackpots = jackpots;
                jackpots.JackpotsPercent = jackpotsSettingsControl.TotalJackpots;
             }

            // Runs last and unconditionally, so a config whose GUI variant is not Empty makes the
            // whole fill throw after the other sections have already been written.
            gameParametersWizard.GameMath = CreateGameMath(gameMathSettingsControl, gameParametersWizard.Server, gameName);
        }
    }

    /// <summary>
    /// Shows and saves the jackpot edit dialog. One overload sends the change to the server; the
    /// other only updates a grid-bound jackpot object.
    /// </summary>
    internal static class JackpotSettingsHelper
    {
        /// <summary>
        /// A null jackpot returns without showing anything. This overload builds its own dialog,
        /// looks up the currency through the jackpot's own server, and on save pushes the jackpot
        /// to the server.
        /// </summary>
        public static void ShowEditJackpotsettingsForm(BLJackpotSettings jackpot)
        {
            if (jackpot == null)
                return;

            var jackpotBean = new JackpotBean();
            BLSessionData sessionData = SessionDataCache.Instance[jackpot.Server];
            BLBaseGUID walletID = jackpot.WalletId;
            jackpotBean.CurrencyCode = sessionData.GetWalletCurrencyCode(walletID);

            var form = new EditJackpotInfoForm(jackpotBean);

            InitJackpotsettingForm(form, jackpot);

            form.OnSave = () =>
            {
                if (!FillJackpotsettings(form, jackpot)) 
                    return;

                // BL command
                var bean = jackpot.CreateTransport();
                var call = new BLSetJackpotArgs(bean, string.Empty);
                var methodCall = new CasinoServiceMethodCall(MethodIdCM.SET_JACKPOT, new object[] { call.CreateTransport() }, typeof(BLJackpotInfo), jackpot.Server);
                // The call is started asynchronously and the save handler returns at once; no
                // result handling is attached here.
                methodCall.StartAsync();
            };

            form.Show();
        }

        /// <summary>
        /// Reuses the caller's dialog and replaces its OnSave, so only the latest jackpot's save
        /// action stays attached. Saving changes the object in memory and refreshes the grid;
        /// nothing is sent to the server here.
        /// </summary>
        public static void ShowEditJackpotsettingsForm(EditJackpotInfoForm form, BLJackpotSettings jackpot, GridControl gridControl)
        {
            if (jackpot == null)
                return;
            
            InitJackpotsettingForm(form, jackpot);

            form.OnSave = () =>
            {
                if (!FillJackpotsettings(form, jackpot)) 
                    return;

                gridControl.RefreshDataSource();
            };

            form.Show();
        }

        private static void InitJackpotsettingForm(EditJackpotInfoForm form, BLJackpotSettings jackpot)
        {
            // Money values are passed as bare amounts; FillJackpotsettings later rewraps them with
            // the jackpot's wallet.
            form.CurrentAmount = jackpot.CurrentAmount.Value;
            form.InitialAmount = jackpot.InitialAmount.Value;
            form.JackpotName = jackpot.Name;
            form.OnwerName = jackpot.OwnerName;
            form.Simulator = jackpot.Simulated;
            form.CurrentSimulatedAmount = jackpot.SimulatedAmount.Value;
            form.SingleIncreaseByBots = jackpot.SingleIncreaseByBots;
            form.SetBotPeriodSeconds(jackpot.BotPeriodSeconds);
            form.MinJackpotForBot = jackpot.LowerBoundForBotToHitJackpot.Value;
            form.MaxJackpotForBot = jackpot.UpperBoundForBotToHitJackpot.Value;
            // Resize runs after the fields are filled.
            form.ResizeForm();

            ValidityData currencyTypeMask = LocalValidityMasks.Currency;
            form.CurrentAmountMask = currencyTypeMask;
            form.InitialAmounttMask = currencyTypeMask;
            form.CurrentSimulatedAmountMask = currencyTypeMask;
            form.MinJackpotForBotMask = currencyTypeMask;
            form.MaxJackpotForBotMask = currencyTypeMask;

            // When the callback runs with the simulator off, the real amount is raised to at least
            // the initial amount and the simulated amount is set equal to it. For example, current
            // 50 and initial 100 make both 100.
            form.OnSimulatedEnabled = () => 
            {
                if (!form.Simulator) 
                {
                    if (form.CurrentAmount < form.InitialAmount)
                        form.CurrentAmount = form.InitialAmount;
                    form.CurrentSimulatedAmount = form.CurrentAmount;
                }
            };
        }

        private static bool FillJackpotsettings(EditJackpotInfoForm form, BLJackpotSettings jackpot)
        {
            // Changed is cleared first and returned at the end, so the result reports only what
            // this save's assignments set.
            jackpot.ResetChanged();

            // Only the amount the game uses is checked against the initial amount: the simulated
            // one when simulation is on, otherwise the real one. Declining the raise returns false
            // and keeps the form open without writing the edited values into the jackpot.
            if (form.Simulator) 
            {
                if (form.CurrentSimulatedAmount < form.InitialAmount) 
                {
                    if (MessageHelper.ShowQuestionMessage(string.Format(Resources.INCREASE_AMOUNT_TO_INITIAL_AMOUNT, "Simulated")) == DialogResult.Yes) 
                        form.CurrentSimulatedAmount = form.InitialAmount;
                    else 
                        return false;
                }
            } 
            else 
            {
                if (form.CurrentAmount < form.InitialAmount) 
                {
                    if (MessageHelper.ShowQuestionMessage(string.Format(Resources.INCREASE_AMOUNT_TO_INITIAL_AMOUNT, "Jackpot")) == DialogResult.Yes) 
                        form.CurrentAmount = form.InitialAmount;
                    else 
                        return false;
                }
            }

            BLBaseGUID walletID = jackpot.WalletId;
            jackpot.CurrentAmount = new Money(form.CurrentAmount, walletID);
            jackpot.InitialAmount = new Money(form.InitialAmount, walletID);
            jackpot.Simulated = form.Simulator;
            jackpot.SimulatedAmount = new Money(form.CurrentSimulatedAmount, walletID);
            jackpot.SingleIncreaseByBots = form.SingleIncreaseByBots;
            jackpot.LowerBoundForBotToHitJackpot = new Money(form.MinJackpotForBot, walletID);
            jackpot.UpperBoundForBotToHitJackpot = new Money(form.MaxJackpotForBot, walletID);

            // An inverted bot range resets both bounds to zero. For example, min 500 and max 200
            // become 0 and 0.
            if (jackpot.LowerBoundForBotToHitJackpot > jackpot.UpperBoundForBotToHitJackpot) 
                jackpot.LowerBoundForBotToHitJackpot = jackpot.UpperBoundForBotToHitJackpot = Money.ZERO;

            // The dialog closes even when nothing changed. A false result therefore means either a
            // declined raise (dialog still open) or no change (dialog closed). In both cases the
            // caller skips the grid refresh or server call.
            form.Close();

            return jackpot.Changed;
        }
    }
}
