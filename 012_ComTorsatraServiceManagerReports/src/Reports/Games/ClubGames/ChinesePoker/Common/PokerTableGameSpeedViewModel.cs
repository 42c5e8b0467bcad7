/*
 * Speed settings view model for regular poker table groups. Besides the inherited time bank it
 * edits a single action timeout in whole seconds, loaded from and saved to the setting's
 * ActionTimeout after the base fields.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common
{
    internal class PokerTableGameSpeedViewModel : GameSpeedPokerTableViewModel
    {
        private int actionTimeOutInSeconds;

        /// <summary>
        /// The error text comes from the same Resources key that ValidateProperty reports.
        /// </summary>
        [Range(1, 999, ErrorMessageResourceName = nameof(Resources.ACTION_TIMEOUT_CANT_BE_NULL), ErrorMessageResourceType = typeof(Resources))]
        public int ActionTimeOutInSeconds
        {
            get => actionTimeOutInSeconds;
            set => SetPropertyValue(ref actionTimeOutInSeconds, value);
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableSetting)
        {
            base.SetSettings(pokerTableSetting);
            ActionTimeOutInSeconds = (int) pokerTableSetting.ActionTimeout.TotalSeconds;
        }

        public override void SetDefault()
        {
            // Defaults: a 30-second action timeout and a 60-second time bank with 10 seconds added
            // to it.
            ActionTimeOutInSeconds = 30;
            TimeBankInSeconds = 60;
            AdditionalTimeBankInSeconds = 10;
        }

        public override void SetViewMode()
        {
        }

        public override void Save(PokerTableGroupSetting pokerTableSetting)
        {
            base.Save(pokerTableSetting);
            pokerTableSetting.ActionTimeout = new System.TimeSpan(0, 0, ActionTimeOutInSeconds);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Repeats the lower bound of the Range attribute: 0 or any negative value yields the
            // resource error.
            if (propertyName == nameof(ActionTimeOutInSeconds) && ActionTimeOutInSeconds <= 0)
                yield return new ValidationError(Resources.ACTION_TIMEOUT_CANT_BE_NULL);
        }
    }
}
