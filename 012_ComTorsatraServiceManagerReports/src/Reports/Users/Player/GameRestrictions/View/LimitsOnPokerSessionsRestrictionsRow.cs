/*
 * Bindable row for the poker-session limits grid. The first constructor fills the loss and
 * cooldown columns from raw period numbers. The second fills only a set-on date. Each setter goes
 * through `SetPropertyValue`, so the view is notified.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions.View
{
    internal class LimitsOnPokerSessionsRestrictionsRow : BaseViewModel
    {
        private string nameSetting;
        private Money? lossAmount;
        private string lossPeriod;
        private string cooldownPeriod;
        private DateTime? setOnDate;

        /// <summary>
        /// Period numbers become display text through the `FormatPeriod` extension, so the row
        /// holds strings, not numbers.
        /// </summary>
        public LimitsOnPokerSessionsRestrictionsRow(string nameSetting, Money? lossAmount, long? lossPeriod, long? cooldownPeriod)
        {
            NameSetting = nameSetting;
            LossAmount = lossAmount;
            LossPeriod = lossPeriod.FormatPeriod();
            CooldownPeriod = cooldownPeriod.FormatPeriod();
        }

        /// <summary>
        /// Leaves the loss and cooldown columns unset. Only the date column is filled.
        /// </summary>
        public LimitsOnPokerSessionsRestrictionsRow(string nameSetting, DateTime? setOnDate)
        {
            NameSetting = nameSetting;
            SetOnDate = setOnDate;
        }

        public string NameSetting 
        { 
            get => nameSetting;
            set => SetPropertyValue(ref nameSetting, value);
        }

        public Money? LossAmount 
        { 
            get => lossAmount;
            set => SetPropertyValue(ref lossAmount, value);
        }

        public string LossPeriod 
        { 
            get => lossPeriod; 
            set => SetPropertyValue(ref lossPeriod, value);
        }

        public string CooldownPeriod 
        { 
            get => cooldownPeriod;
            set => SetPropertyValue(ref cooldownPeriod, value);
        }

        public DateTime? SetOnDate 
        { 
            get => setOnDate;
            set => SetPropertyValue(ref setOnDate, value);
        }

        /// <summary>
        /// Has no backing field and reads `SetOnDate` each time.
        /// </summary>
        public bool HasSetOnDate => SetOnDate.HasValue;

        /// <summary>
        /// Empties every value column but keeps `NameSetting`, so the row label stays visible after
        /// a removal.
        /// </summary>
        public void Clear()
        {
            LossAmount = null;
            LossPeriod = null;
            CooldownPeriod = null;
            SetOnDate = null;
        }
    }
}
