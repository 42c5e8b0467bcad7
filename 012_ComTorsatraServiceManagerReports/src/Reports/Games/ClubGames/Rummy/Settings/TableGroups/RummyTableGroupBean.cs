/*
 * Carries the dialog state between the action logic and the form. Call loads the values from the
 * group, and Save reads them back into it. The form and the logic reach each other through the
 * delegate fields.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    internal class RummyTableGroupBean
    {
        /// <summary>
        /// Keyed by game name; Save takes the selected key as the group's GameName.
        /// </summary>
        public ComboDictionaryItems<string> GameItems { get; set; }

        public ComboDictionaryItems<BLBaseGUID> WalletTypeItems { get; set; }

        /// <summary>
        /// TimeBankAutoincrement maps to AdditionalTimeBank and TimeBank to InitialTimeBank.
        /// </summary>
        public int TimeBankAutoincrement { get; set; }
        public int TimeBank { get; set; }
        public int ActionTimeout { get; set; }
        public decimal MinBuyIn { get; set; }
        public decimal MaxBuyIn { get; set; }
        /// <summary>
        /// Stake and Fee map to StakeFee.From and StakeFee.To.
        /// </summary>
        public decimal Stake { get; set; }
        public decimal Fee { get; set; }
        public int Seats { get; set; }
        public OperationType OperationType { get; set; }
        public bool Active { get; set; }
        public ValidityData CurrencyMask { get; set; }
        public string Password { get; set; }
        public ValidityData PasswordMask { get; set; }
        /// <summary>
        /// Set by WalletChanged from the selected wallet.
        /// </summary>
        public string CurrencyCode { get; set; }
        public int Limit { get; set; }
        public IReadOnlyList<Language> Languages { get; set; }
        public LanguageCode DefaultLanguageCode { get; set; }
        public IDictionary<LanguageCode, string> Names { get; set; }

        /// <summary>
        /// These are public fields. The action logic assigns WalletChanged and Save, and OnSave
        /// receives false on failed verification or the server call's IsLoaded flag.
        /// </summary>
        public Action WalletChanged;
        public Action Save;
        public Action<bool> OnSave;
    }
}
