/*
 * Holds the state of an agent cashier transfer form in one mutable object: the two parties, their
 * balances, the amount, the wallet and transfer-type choices, and formatting data. The public
 * delegate fields let the form and its logic connect callbacks for loading, balance refresh,
 * saving, selection changes and validation.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common {
    class TransferBean {
        public String Referrer {
            get;
            set;
        }
        public String User {
            get;
            set;
        }
        public Money ReferrerBalance {
            get;
            set;
        }
        public Money UserBalance {
            get;
            set;
        }
        public Money UserAvailableCash {
            get;
            set;
        }
        public Money InPlayCash {
            get;
            set;
        }
        public Money UserBonus {
            get;
            set;
        }
        public Money InPlayBonus {
            get;
            set;
        }
        /// <summary>
        /// Stored as a plain Decimal, not Money, so its currency has to come from CurrencyCode or
        /// SelectedWalletType.
        /// </summary>
        public Decimal TransferAmount {
            get;
            set;
        }
        public Money UserCash {
            get;
            set;
        }
        /// <summary>
        /// Combo items are keyed by transfer type GUID, so the chosen item yields a BLBaseGUID and
        /// not a display string.
        /// </summary>
        public ComboDictionaryItems<BLBaseGUID> TransferTypesItems {
            get;
            set;
        }
        public List<BLWalletType> WalletTypes { get; set; }
        public BLWalletType SelectedWalletType { get; set; }

        public IFormatProvider FormatProvider { get; set; }
        public String CurrencyCode {
            get;
            set;
        }
        public String Comment {
            get;
            set;
        }
        /// <summary>
        /// These are public fields with no default handler, so they stay null until something
        /// assigns them.
        /// </summary>
        public Action<Boolean> OnLoaded;
        public Action<Boolean> OnBalanceLoaded;
        public Action<Boolean> OnSave;
        public Action WalletChanged;
        public Action TransferTypeChanged;
        public Action Save;
        public Func<Boolean> Validate;
    }
}
