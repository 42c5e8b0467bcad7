/*
 * Base for a checkable option in the tournament settings window that other options can block.
 * Checked-option messages add or remove the sender's option type in a list of conflicting options.
 * While that list is non-empty the option stays disabled and its tooltip names the conflicts. A
 * separate game-type flag from OptionEnabledMessage must also allow the option. Init decides the
 * checked state through the derived CalcCheckOption before loading the checked-only values, and
 * validation applies different rules to the checked and unchecked states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    internal abstract class BaseTournamentSettingOptionViewModel : BaseOptionViewModel
    {
        protected TournamentSettingsBean bean;
        protected BLBaseTournamentSetting tournamentSetting;

        /// <summary>
        /// Holds each conflicting option type at most once, because every addition checks Contains
        /// first.
        /// </summary>
        private readonly ICollection<TounamentSettingOptionType> exludedOptionTypes = new List<TounamentSettingOptionType>();

        private TourneyTypes tourneyType;

        /// <summary>
        /// Last value received from OptionEnabledMessage, starting as true; re-enabling after a
        /// conflict clears still respects it.
        /// </summary>
        private bool enableOptionByGameType;

        public TourneyTypes TourneyType
        {
            get => tourneyType;
            set => SetPropertyValue(ref tourneyType, value);
        }

        public abstract void SetDefault();
        protected abstract bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting);

        protected BaseTournamentSettingOptionViewModel(TounamentSettingOptionType optionType)
        {
            OptionCaption = TounamentSettingOptionNames.GetOptionName(optionType);
            enableOptionByGameType = true;
        }

        public virtual void Load(TournamentSettingsBean bean)
        {
            this.bean = bean;
            IsReadOnly = bean.IsGeneralSettingsReadOnly;
            TourneyType = bean.TourneyType;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // A checked option validates every property through ValidatePropertyCheckedOption; an
            // unchecked one validates only OptionChecked, through ValidateUncheckedOption, and
            // returns null for every other property.
            if (OptionChecked)
            {
                return ValidatePropertyCheckedOption(propertyName);
            }
            if (propertyName == nameof(OptionChecked))
            {
                return ValidateUncheckedOption();
            }
            return null;
        }

        public void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            this.tournamentSetting = tournamentSetting;
        }

        public void Init(BLBaseTournamentSetting tournamentSetting)
        {
            // OptionChecked is set before InitCheckedOption so derived code sees the final state;
            // unchecked options skip loading their values.
            OptionChecked = CalcCheckOption(tournamentSetting);
            if (OptionChecked)
            {
                InitCheckedOption(tournamentSetting);
            }
        }

        private bool NoExcludedOptions => !exludedOptionTypes.Any();

        public override void EnableOption(bool enabled)
        {
            // Enabling is refused while any conflicting option is checked, whoever calls this.
            base.EnableOption(NoExcludedOptions && enabled);
        }

        protected override void OnOptionCheckedMessage(BaseOptionCheckedMessage message)
        {
            // The cast requires every message reaching here to be a
            // BaseTournamentSettingOptionCheckedMessage.
            var optionType = ((BaseTournamentSettingOptionCheckedMessage)message).OptionType;
            if (message.OptionChecked)
            {
                if (!exludedOptionTypes.Contains(optionType))
                {
                    exludedOptionTypes.Add(optionType);
                }
            }
            else
            {
                if (exludedOptionTypes.Contains(optionType))
                {
                    exludedOptionTypes.Remove(optionType);
                }
            }
            // E.g. with two conflicts checked, unchecking one still leaves the option disabled;
            // unchecking the second enables it only if the game-type flag is true.
            EnableOption(NoExcludedOptions && enableOptionByGameType);
            UpdateTooltip();
        }

        protected void OnOptionEnabledMessage(OptionEnabledMessage message)
        {
            enableOptionByGameType = message.IsOptionEnabled;
            // Passes only the game-type flag; the EnableOption override adds the conflict check.
            EnableOption(enableOptionByGameType);
        }

        private void UpdateTooltip()
        {
            if (NoExcludedOptions)
            {
                DisabledOptionTooltip = null;
                return;
            }
            var excludedOptionCount = exludedOptionTypes.Count;
            if (excludedOptionCount == 1)
            {
                var optionName = TounamentSettingOptionNames.GetOptionName(exludedOptionTypes.First());
                DisabledOptionTooltip = "Cannot be used together with option " + optionName;
                return;
            }
            // E.g. conflicts A and B give the header line, then - A and - B, with no line break
            // after the last entry.
            var optionList = new StringBuilder();
            optionList.AppendLine("Cannot be used together with options:");
            var n = 1;
            foreach (var exludedOption in exludedOptionTypes)
            {
                var optionName = TounamentSettingOptionNames.GetOptionName(exludedOption);
                var line = "- " + optionName;
                if (n < excludedOptionCount)
                {
                    optionList.AppendLine(line);
                }
                else
                {
                    optionList.Append(line);
                }
                n++;
            }
            DisabledOptionTooltip = optionList.ToString();
        }

        protected virtual IEnumerable<ValidationError> ValidatePropertyCheckedOption(string propertyName)
        {
            return base.ValidateProperty(propertyName);
        }

        protected virtual IEnumerable<ValidationError> ValidateUncheckedOption()
        {
            return null;
        }

        protected virtual void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
        }


        protected override void OnOpenDocLink()
        {
            DocPage.Open(bean.WebDocPageUrl);
        }

    }
}
