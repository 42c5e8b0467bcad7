/*
 * Holds the state shared between the action logic and the settings form: the delegate fields the
 * action logic assigns, the list of rows with the selected one, the player login, the flag for
 * deleting all personal settings, and the two sub-beans for the first and next deposit. Each
 * DepositBonusSettingRow wraps one settings row with a payment system display name. Its payment
 * system GUID and currency are read from the row's First half, and its IsSpecific and IsChanged
 * flags drive Reset and Save. The bean-level IsChanged and IsSpecific combine the two sub-beans.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    internal class AllDepositBonusSettingsBean
    {
        /// <summary>
        /// One line of the settings list. The wrapped settings object can be swapped by Reset,
        /// while the display name stays fixed.
        /// </summary>
        public class DepositBonusSettingRow
        {
            public DepositBonusSettingRow(BLDepositBonusSettingsRow depositBonusSettings,
                                          string                    paymentSystem)
            {
                this.DepositBonusSettings = depositBonusSettings;
                this.PaymentSystem        = paymentSystem;
            }

            public BLDepositBonusSettingsRow DepositBonusSettings
            {
                get; private set;
            }

            /// <summary>
            /// Derived from the First half, so it follows whatever object Reset installs.
            /// </summary>
            public BLBaseGUID PaymentSystemId
            {
                get { return this.DepositBonusSettings.First.PaymentSystem; }
            }

            public CurrencyCode CurrencyCode
            {
                get { return this.DepositBonusSettings.First.CurrencyCode; }
            }

            public string PaymentSystem
            {
                get;
            }

            /// <summary>
            /// Set from the loaded row's Default flag and cleared by Reset.
            /// </summary>
            public bool IsSpecific
            {
                get; set;
            }

            /// <summary>
            /// Read by Save to decide which rows are sent to the server.
            /// </summary>
            public bool IsChanged
            {
                get; set;
            }

            /// <summary>
            /// Replaces the wrapped object as a whole. Editors loaded from the old object need
            /// reloading afterwards.
            /// </summary>
            public void Reset(BLDepositBonusSettingsRow depositBonusSettings)
            {
                this.DepositBonusSettings = depositBonusSettings;
            }
        }

        /// <summary>
        /// Delegate fields, not events; the action logic assigns each one once in its constructor.
        /// </summary>
        public SimpleHandler                          Reset;
        public SimpleHandler                          Save;
        public BoolHandler                            UpdateGUIAfterLoading;
        public BoolHandler                            UpdateGUIAfterSaving;
        public Action                                 OnCancel { get; set; }
        public SimpleHandler                          SelectSettings;
        public IList<DepositBonusSettingRow>          Settings { get; set; }
        public DepositBonusSettingRow                 SelectedSettingRow { get; set; }
        public string                                 PlayerLogin { get; set; }
        public bool                                   DeletePersonalSettingsForAllUsers { get; set; }
        public DepositBonusSettingsBean               FirstBean { get; set; }
        public DepositBonusSettingsBean               NextBean { get; set; }
        public BoolHandler                            UpdateGuiAfterDepositSettingLoading;
		
		/// <summary>
		/// True when either sub-bean reports a change; separate from the per-row IsChanged flags.
		/// </summary>
		public bool IsChanged => this.FirstBean.IsChanged || this.NextBean.IsChanged;

        public bool IsSpecific => this.FirstBean.IsSpecific || this.NextBean.IsSpecific;
    }
}
