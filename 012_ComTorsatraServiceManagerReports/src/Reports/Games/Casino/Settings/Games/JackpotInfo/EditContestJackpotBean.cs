/*
 * Shared state between EditContestJackpotActionLogic and the edit form. It carries the jackpot and
 * its display settings, a Comment to send on save, and three delegates through which each side
 * calls the other.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    class EditContestJackpotBean
    {
        public BLContestJackpot Jackpot { get; set; }
        public string Comment { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencyCode { get; set; }
        public IFormatProvider FormatProvider { get; set; }
        public ValidityData CurrencyMask { get; set; }
        public Action EditContestSetting;
        public Action Save;
        /// <summary>
        /// Unlike Save and EditContestSetting, this delegate is not set by
        /// EditContestJackpotActionLogic. Whoever assigns it receives IsLoaded from the finished
        /// save call.
        /// </summary>
        public Action<bool> AfterSave;
    }
}
