/*
 * View model for the Run it 2/3 times option, which adds a choice between two and three runs to
 * the usual checkbox. The game type enables or disables it through RunItTwiceOptionEnableMessage.
 * Its disabled tooltip lists the allowed game types and is formatted once in the constructor.
 * Every change to the checkbox or the run count sends one RunItTwiceOptionEnableChangedMessage
 * that carries both values.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.RunItTwice
{
    internal class RunItTwiceAdditionalViewModel: BasePokerTableGroupOptionViewModel
    {
        #region Fields

        private bool runItThreeTimes;
        private const string TOOLTIP_MESSAGE = @"""Run it 2/3 times"" allows players to have the remaining board cards " +
                                               @"dealt 2 or 3 times once everyone is all-in" + "\n" +
                                               "The pot is split in two/three and awarded for each board separately";

        #endregion


        #region Public

        public RunItTwiceAdditionalViewModel(IMessenger messenger, AdditionalOptionsTooltipBuilder tooltipBuilder, ICollection<BLBaseGUID> allowedGameTypes)
                : base(messenger, PokerTableGroupOptionType.RunItTwice)
        {
            messenger.Register<RunItTwiceOptionEnableMessage>(this, OnOptionEnabledChanged);
            ChangeTimesCommand = new DelegateCommand(ChangeTimes);

            // The tooltip text is built once from the collection passed in, so later changes to
            // that collection do not alter it.
            DisabledOptionTooltip =
                    GetDisabledByGameTypeMessage(tooltipBuilder, allowedGameTypes);
        }

        public ICommand ChangeTimesCommand { get; }

        /// <summary>
        /// The inverse of RunItThreeTimes, so the view can show two exclusive choices backed by a
        /// single field.
        /// </summary>
        public bool RunItTwice => !RunItThreeTimes;

        public bool RunItThreeTimes
        {
            get => runItThreeTimes;
            set
            {
                // Only a change reported by SetPropertyValue resends the option message, with the
                // current checked state.
                if(SetPropertyValue(ref runItThreeTimes, value)) OnRunItThreeTimesChanged();
            }
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_TWICE;

        #endregion


        #region HelpMethods

        private static string GetDisabledByGameTypeMessage(AdditionalOptionsTooltipBuilder tooltipBuilder, ICollection<BLBaseGUID> allowedGameTypes)
        {
            var formattedGames = tooltipBuilder.GetFormattedAllowedGames(allowedGameTypes);
            // Appends a final line "Allowed for X only", where X is the tooltip builder's text for
            // the allowed game types.
            return TOOLTIP_MESSAGE + $"\nAllowed for {formattedGames} only";
        }

        /// <summary>
        /// Flips the run count; going through the setter also resends the option message.
        /// </summary>
        private void ChangeTimes()=>RunItThreeTimes = !RunItThreeTimes;

        /// <summary>
        /// Resends with the unchanged checked state so receivers learn the new run count even
        /// though the checkbox did not change.
        /// </summary>
        private void OnRunItThreeTimesChanged() => OnCheckOption(OptionChecked);

        #endregion


        protected override void OnCheckOption(bool optionChecked)
        {
            // Both values travel together, so receivers always get the checked state and run count
            // in one consistent message.
            messenger.Send(new RunItTwiceOptionEnableChangedMessage(optionChecked, RunItThreeTimes));
        }


    }
}
