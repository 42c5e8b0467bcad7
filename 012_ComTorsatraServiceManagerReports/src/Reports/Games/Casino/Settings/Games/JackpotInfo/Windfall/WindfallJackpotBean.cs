/*
 * Shared state between the action logic and the presenter. The action logic fills in the data and
 * the Save and edit delegates. The presenter sets the load and save callbacks and the comment.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{

    internal class WindfallJackpotBean
    {
        public Action<bool> OnLoad;
        public Action<bool> OnSave;
        public Action Save;
        public Action EditPokerWindfallSettings;


        public BLWindfallJackpot WindfallJackpot { get; set; }
        public IDictionary<BLBaseGUID, string> CurrencyCodes { get; set; }
        public IReadOnlyDictionary<BLBaseGUID, string> WalletTypes { get; set; }
        public bool WindfallSettingsEdited { get; set; }
        public string Comment { get; set; }


    }
}
