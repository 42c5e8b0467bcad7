/*
 * Runs the deposit bonus settings editor: it builds the shared bean, opens the form, loads
 * settings from the server asynchronously and points the bean's Reset, Save and SelectSettings
 * callbacks back at itself. The first load requests the common settings and files them by payment
 * system, then by currency. When a player is set, a second request loads that player's settings
 * into a parallel map, and the rows shown come from that map instead. Each loaded row is cloned
 * into the bean. The row that matches the initial payment system and currency becomes the selected
 * one, and its settings are handed to the group logic for editing. Save first writes back the
 * group logic's edits, sends only rows marked changed, and then reports the result.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Logging.CommonLogging;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    /// <summary>
    /// Owns the two settings maps and the group logic. The form reaches it only through the
    /// delegates stored on the bean.
    /// </summary>
    internal class AllDepositBonusSettingsActionLogic
    {
        private readonly IServer server;
        private readonly AllDepositBonusSettingsBean bean;
        private readonly IReportContext reportContext;
        /// <summary>
        /// Null for the report-wide editor; set only by the player constructor, and every later
        /// branch between common and personal settings tests it.
        /// </summary>
        private readonly BLBaseGUID playerId;
        private readonly CurrencyCode initialCurrencyCode;
        private readonly BLBaseGUID initialPaymentSystemId;
        /// <summary>
        /// Common settings keyed by payment system GUID, then currency, filled by the first load.
        /// They are the baseline that Reset copies from, and for a player they are the additional
        /// settings passed to the group logic.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<BLBaseGUID, System.Collections.Generic.Dictionary<CurrencyCode, BLDepositBonusSettingsRow>> commonDepositBonusSettings;
        /// <summary>
        /// Personal settings of the player with the same keys, filled only by the second load when
        /// a player is set.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<BLBaseGUID, System.Collections.Generic.Dictionary<CurrencyCode, BLDepositBonusSettingsRow>> playerDepositBonusSettings;
        private readonly GroupOfDepositBonusSettingsActionLogic actionLogic;

        public AllDepositBonusSettingsActionLogic(CurrencyCode currencyCode, BLBaseGUID paymentSystemId, IServer server, IReportContext reportContext)
        {
            this.server = server;
            this.reportContext = reportContext;
            this.initialCurrencyCode = currencyCode;
            this.initialPaymentSystemId = paymentSystemId;

            // FirstBean and NextBean are created empty here and given to the group logic through
            // the bean. Settings starts empty and is filled when loading completes.
            this.bean = new AllDepositBonusSettingsBean()
                        {
                                FirstBean     = new DepositBonusSettingsBean(),
                                NextBean      = new DepositBonusSettingsBean(),
                                Settings      = new System.Collections.Generic.List<AllDepositBonusSettingsBean.DepositBonusSettingRow>()
                        };
            var bonusSettingTypes = GetSessionData(server)
                                    .Constants.BonusSettingTypes;
            // The nine bonus setting types from the session constants, handed to the group logic
            // as its propertyNamesToDefaultValues argument.
            var propertyNamesToDefaultValues = new[]
                                               {
                                                       bonusSettingTypes.FlatAmount, bonusSettingTypes.PercentOfDeposit,
                                                       bonusSettingTypes.TicketToSettings,
                                                       bonusSettingTypes.TicketToTournament,
                                                       bonusSettingTypes.UpgradeCpLevel,
                                                       bonusSettingTypes.OfflinePrize, bonusSettingTypes.IncludeToGroup,
                                                       bonusSettingTypes.ExcludeFromGroup,
                                                       bonusSettingTypes.RandomPrize
                                               };
            this.commonDepositBonusSettings = new System.Collections.Generic.Dictionary<BLBaseGUID, System.Collections.Generic.Dictionary<CurrencyCode, BLDepositBonusSettingsRow>>();
            this.playerDepositBonusSettings = new System.Collections.Generic.Dictionary<BLBaseGUID, System.Collections.Generic.Dictionary<CurrencyCode, BLDepositBonusSettingsRow>>();
            this.actionLogic = new GroupOfDepositBonusSettingsActionLogic(this.bean, propertyNamesToDefaultValues, server);
            // The form calls these delegates, so selection changes, reset and save all run back
            // through this instance.
            this.bean.SelectSettings = this.SelectSettings;
            this.bean.Reset = this.Reset;
            this.bean.Save = this.Save;
        }

        /// <summary>
        /// Takes the currency and the selected payment system of a report row as the initial
        /// selection. Selected is cast to a GUID, so it must hold one.
        /// </summary>
        public AllDepositBonusSettingsActionLogic(BLDepositBonusSetting settings, IServer server, IReportContext reportContext)
                : this(settings.CurrencyCode, (BLBaseGUID)settings.PaymentSystem.Selected, server,
                       reportContext)
        {
        }

        /// <summary>
        /// Runs the other constructors first, then sets playerId, which switches loading to the
        /// two-step common-then-player path.
        /// </summary>
        public AllDepositBonusSettingsActionLogic(BLDepositBonusSetting settings, BLPlayer player, IServer server, IReportContext reportContext)
                : this(settings, server, reportContext)
        {
            this.playerId = player.Guid;
            this.bean.PlayerLogin = player.Account;
        }

        /// <summary>
        /// Called with the save result before the report reload and the GUI update in
        /// SavingCompleted.
        /// </summary>
        public Action<bool> OnSave
        {
            get; set;
        }

        private static BLSessionData GetSessionData(IServer server)
        {
            return SessionDataCache.Instance[server];
        }

        /// <summary>
        /// The form is shown before any data is requested, so it stays empty until the load
        /// callbacks invoke UpdateGUIAfterLoading.
        /// </summary>
        public void Call(Control owner = null, Action onCancel = null)
        {
            this.bean.OnCancel = onCancel;

            var form = new DepositBonusSettingsForm(this.bean);

            if (owner != null)
            {
                form.Show(owner);
            }
            else
            {
                form.Show();
            }

            // A null player GUID asks the server for the common settings.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_DEPOSIT_BONUS_SETTINGS, this.server, new object[]
                                                                                                {
                                                                                                        TLConverter.PrepareGUIDArray((BLBaseGUID)null)
                                                                                                },
                                            typeof(BLDepositBonusSettingsRow),
                                            this.CommonDepositSettingsLoadingCompleted);
        }

        /// <summary>
        /// When the load fails nothing further runs, so no row is selected and
        /// UpdateGUIAfterLoading is not invoked.
        /// </summary>
        private void CommonDepositSettingsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                foreach (var depositSettingsRow in eventArgs.Objects)
                {
                    this.SetBonusSettings(this.commonDepositBonusSettings, (BLDepositBonusSettingsRow)depositSettingsRow);
                }

                // For a player the rows are built only after the personal settings arrive, so both
                // maps are filled before LoadActionLogic reads them.
                if (this.playerId == null)
                {
                    this.DepositSettingsLoadingCompleted(this.commonDepositBonusSettings);
                }
                else
                {
                    this.LoadPlayerDepositSettings();
                }
            }
        }

        /// <summary>
        /// Turns one of the maps into bean rows, labelled with the display name from the
        /// SYNTH_PAYMENT_SYSTEMS dictionary.
        /// </summary>
        private void DepositSettingsLoadingCompleted(System.Collections.Generic.Dictionary<BLBaseGUID, System.Collections.Generic.Dictionary<CurrencyCode, BLDepositBonusSettingsRow>> depositBonusSettings)
        {
            var synthPaymentSystems = AllDictionaries.Instance.GetDictionary("SYNTH_PAYMENT_SYSTEMS",
                                                                             this.server);

            foreach (var paymentSystemData in depositBonusSettings)
            {
                var paymentSystemId = paymentSystemData.Key;

                foreach (var currencyData in paymentSystemData.Value)
                {
                    var currencyCode             = currencyData.Key;
                    var depositBonusSettingsRow = currencyData.Value;

                    // The row holds a clone, so edits in the form leave the map value untouched,
                    // and Reset can still compare against it. IsSpecific is the inverse of the
                    // row's Default, which needs both halves to be default; first default and next
                    // not gives Default false and IsSpecific true.
                    var row = new AllDepositBonusSettingsBean.DepositBonusSettingRow(depositBonusSettingsRow.Clone(),
                                                                                     synthPaymentSystems[paymentSystemId]
                                                                                     ) { IsSpecific = !depositBonusSettingsRow.Default };
                    this.bean.Settings.Add(row);

                    // LoadActionLogic reads SelectedSettingRow, so it depends on one row matching
                    // the initial payment system and currency here.
                    if (paymentSystemId.Equals(this.initialPaymentSystemId) && currencyCode.Equals(this.initialCurrencyCode))
                    {
                        this.bean.SelectedSettingRow = row;
                    }
                }
            }

            this.LoadActionLogic();
            // The form may not have set this handler, hence the null-conditional call.
            this.bean.UpdateGUIAfterLoading?.Invoke(true);
        }

        private void PlayerDepositSettingsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                foreach (var depositSettingsRow in eventArgs.Objects)
                {
                    this.SetBonusSettings(this.playerDepositBonusSettings, (BLDepositBonusSettingsRow)depositSettingsRow);
                }

                this.DepositSettingsLoadingCompleted(this.playerDepositBonusSettings);
            }
        }

        /// <summary>
        /// The same service method as the common load, but with the player's GUID, and it reports
        /// to the player callback.
        /// </summary>
        private void LoadPlayerDepositSettings()
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_DEPOSIT_BONUS_SETTINGS, this.server, new object[]
                                                                                                {
                                                                                                        TLConverter.PrepareGUIDArray(this.playerId)
                                                                                                },
                                            typeof(BLDepositBonusSettingsRow),
                                            this.PlayerDepositSettingsLoadingCompleted);
        }

        /// <summary>
        /// First stores the group editors' values into the row they were loaded from, then loads
        /// whatever row the bean currently has selected.
        /// </summary>
        private void SelectSettings()
        {
            this.actionLogic.Save();
            this.LoadActionLogic();
        }

        /// <summary>
        /// Puts every specific row back to a clone of its common settings and clears IsSpecific on
        /// it. Non-specific rows are skipped.
        /// </summary>
        private void Reset()
        {
            foreach (var settings in this.bean.Settings)
            {
                if (!settings.IsSpecific)
                {
                    continue;
                }

                var paymentSystemId = settings.PaymentSystemId;
                var currencyCode    = settings.CurrencyCode;
                // Reads both maps with the row's keys, which come from its First half.
                var specificCommonDepositBonusSettings = this.commonDepositBonusSettings[paymentSystemId][currencyCode];
                var specificPlayerDepositBonusSettings = this.playerDepositBonusSettings[paymentSystemId][currencyCode];
                settings.IsSpecific = false;
                // The row is marked changed only when the stored personal settings differ from the
                // common ones. If they are already equal, Save does not send it.
                settings.IsChanged  = !specificPlayerDepositBonusSettings.Equals(specificCommonDepositBonusSettings);

                settings.Reset(specificCommonDepositBonusSettings.Clone());
            }

            // Reloads the editors so they show the reset values of the selected row.
            this.LoadActionLogic();
        }

        /// <summary>
        /// The group logic's edits are written back first, so the last changes count before rows
        /// are filtered by IsChanged.
        /// </summary>
        private void Save()
        {
            this.actionLogic.Save();

            // Only rows with IsChanged set are sent, together with the player GUID and the bean's
            // flag for deleting personal settings of all users.
            var args = new BLSetDepositBonusSettingsArgs(this.bean.Settings.Where(row => row.IsChanged).Select(row => row.DepositBonusSettings).ToList(),
                                                         this.playerId, this.bean.DeletePersonalSettingsForAllUsers);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_DEPOSIT_BONUS_SETTINGS, this.server, new object[]
                                                                                                {
                                                                                                        args.CreateTransport()
                                                                                                },
                                            typeof(BLDepositBonusSettingsRow), this.SavingCompleted);
        }

        /// <summary>
        /// Order: OnSave gets the result, the report is reloaded only on success, then the form's
        /// GUI is updated with the same result.
        /// </summary>
        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            var success = eventArgs.IsLoaded;

            this.OnSave?.Invoke(success);

            if (success)
            {
                this.reportContext?.ReloadReport();
            }

            this.bean.UpdateGUIAfterSaving?.Invoke(success);
        }

        /// <summary>
        /// Files a loaded row under the payment system and currency of its First half. A later row
        /// with the same pair replaces the earlier one.
        /// </summary>
        private void SetBonusSettings(System.Collections.Generic.Dictionary<BLBaseGUID, System.Collections.Generic.Dictionary<CurrencyCode, BLDepositBonusSettingsRow>> dictionary,
                                      BLDepositBonusSettingsRow       depositBonusSettings)
        {
            if (dictionary == null)
            {
                dictionary = new System.Collections.Generic.Dictionary<BLBaseGUID, System.Collections.Generic.Dictionary<CurrencyCode, BLDepositBonusSettingsRow>>();
            }

            var paymentSystemId = depositBonusSettings.First.PaymentSystem;
            if (!dictionary.ContainsKey(paymentSystemId))
            {
                dictionary.Add(paymentSystemId,
                               new System.Collections.Generic.Dictionary<CurrencyCode, BLDepositBonusSettingsRow>());
            }

            var currencyCode = depositBonusSettings.First.CurrencyCode;
            dictionary[paymentSystemId][currencyCode] = depositBonusSettings;
        }

        /// <summary>
        /// For a player the edited row is compared with the player's stored settings, with the
        /// common ones as additional settings. Otherwise the common ones are used and the
        /// additional settings are null.
        /// </summary>
        private void LoadActionLogic(){
            var selectedSettingRow = this.bean.SelectedSettingRow;
            var selectedSettings = selectedSettingRow.DepositBonusSettings;
            var selectedPaymentSystemId = selectedSettingRow.PaymentSystemId;
            var selectedCurrencyCode = selectedSettingRow.CurrencyCode;
            var bonusSettings = this.playerId == null
                                        ? this.commonDepositBonusSettings[selectedPaymentSystemId][selectedCurrencyCode]
                                        : this.playerDepositBonusSettings[selectedPaymentSystemId][selectedCurrencyCode];
            var additionalBonusSettings = this.playerId == null ? null : this.commonDepositBonusSettings[selectedPaymentSystemId][selectedCurrencyCode];

            // Clears the group logic before loading, so values from the previously selected row
            // are not carried over.
            this.actionLogic.Clear();
            this.actionLogic.Load(selectedSettings, bonusSettings, additionalBonusSettings);
        }
    }
}
