/*
 * Groups four option sub-view-models (BadBeatJackpot, Anonymous, Disconnection, AllInCashout)
 * behind one table-group view model and passes each lifecycle call on to them. SetSettings turns a
 * PokerTableGroupSetting into checked states, the jackpot id and the fee. Save writes back only
 * the jackpot id and the all-in cashout fee. The three attribute flags are read out separately
 * through GetPokerTableAttributes. A messenger subscription tracks game meta type changes and
 * unchecks two options when the type goes from ChinesePoker to Poker.
 */
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Anonymous;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Disconnection;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInCashout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Additional
{
    internal class OptionsViewModel : BasePokerTableGroupViewModel
    {
        /// <summary>
        /// Last meta type seen by the message handler; until the first message arrives it holds the
        /// enum's default value.
        /// </summary>
        private GameMetaType previousGameMetaType;

        public OptionsViewModel(IMessenger messenger,
            BadBeatJackpotAdditionalViewModel badBeatJackpotViewModel, AnonymousAdditionalViewModel anonymousViewModel,
            DisconnectionAdditionalViewModel disconnectionViewModel,
            AllInCashoutAdditionalViewModel allInCashoutViewModel)
        {
            this.BadBeatJackpotViewModel = badBeatJackpotViewModel;
            this.AnonymousViewModel = anonymousViewModel;
            this.DisconnectionViewModel = disconnectionViewModel;
            this.AllInCashoutViewModel = allInCashoutViewModel;
            // The handler is registered for this instance, so only changes sent after construction
            // update previousGameMetaType.
            messenger.Register<GameMetaTypeChangedMessage>(this, OnGameMetaTypeChangedMessage);
        }

        private void OnGameMetaTypeChangedMessage(GameMetaTypeChangedMessage obj)
        {
            // Only the ChinesePoker to Poker transition clears Anonymous and Disconnection; every
            // other transition, and the BadBeatJackpot and AllInCashout options, are left
            // untouched.
            if (this.previousGameMetaType == GameMetaType.ChinesePoker && obj.GameMetaType == GameMetaType.Poker)
            {
                this.AnonymousViewModel.OptionChecked = false;
                this.DisconnectionViewModel.OptionChecked = false;
            }

            // Stored after the comparison, so the check above sees the type from the previous
            // message.
            this.previousGameMetaType = obj.GameMetaType;
        }

        public BadBeatJackpotAdditionalViewModel BadBeatJackpotViewModel { get; }
        public AnonymousAdditionalViewModel AnonymousViewModel { get; }
        public DisconnectionAdditionalViewModel DisconnectionViewModel { get; }
        public AllInCashoutAdditionalViewModel AllInCashoutViewModel { get; }

        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            // The jackpot option is checked exactly when a jackpot id is present; the id, null or
            // not, is still forwarded below.
            this.BadBeatJackpotViewModel.OptionChecked = pokerTableGroupSetting.JackpotId != null;
            this.BadBeatJackpotViewModel.SetJackpotId(pokerTableGroupSetting.JackpotId);
            // Each flag is a membership test on the attributes, e.g. {Anonymous, AllInCashout}
            // checks those two and unchecks Disconnection.
            this.AnonymousViewModel.OptionChecked = pokerTableGroupSetting.PokerTableAttributes
                .Contains(PokerTableAttribute.Anonymous);
            this.DisconnectionViewModel.OptionChecked = pokerTableGroupSetting.PokerTableAttributes
                .Contains(PokerTableAttribute.DisconnectionProtection);
            this.AllInCashoutViewModel.OptionChecked = pokerTableGroupSetting.PokerTableAttributes
                .Contains(PokerTableAttribute.AllInCashout);

            // The fee is passed on whether or not AllInCashout ended up checked.
            this.AllInCashoutViewModel.SetAllInCashoutFee(pokerTableGroupSetting.AllInCashoutFee);
        }

        public override void SetDefault()
        {
            // Only enables the options; checked states set by SetSettings stay as they are.
            this.BadBeatJackpotViewModel.EnableOption(true);
            this.AnonymousViewModel.EnableOption(true);
            this.DisconnectionViewModel.EnableOption(true);
            this.AllInCashoutViewModel.EnableOption(true);
        }

        public override void SetEditMode()
        {
            this.BadBeatJackpotViewModel.SetEditMode(true);
            this.AnonymousViewModel.SetEditMode(true);
            this.AllInCashoutViewModel.SetEditMode(true);
        }

        public override void SetViewMode()
        {
            // The jackpot's nested selection view model is a separate object, so it is made
            // read-only on its own besides its parent.
            this.IsReadOnly = true;
            this.BadBeatJackpotViewModel.BadBeatJackpotSingleSelectionViewModel.IsReadOnly = true;
            this.BadBeatJackpotViewModel.IsReadOnly = true;
            this.AnonymousViewModel.IsReadOnly = true;
            this.DisconnectionViewModel.IsReadOnly = true;
            this.AllInCashoutViewModel.IsReadOnly = true;
        }

        /// <summary>
        /// Builds a new list on each call in the fixed order Anonymous, DisconnectionProtection,
        /// AllInCashout; it is empty when nothing is checked, and the jackpot is never included.
        /// </summary>
        public IReadOnlyList<PokerTableAttribute> GetPokerTableAttributes()
        {
            var pokerTableAttributes = new List<PokerTableAttribute>();
            if (this.AnonymousViewModel.OptionChecked)
            {
                pokerTableAttributes.Add(PokerTableAttribute.Anonymous);
            }

            if (this.DisconnectionViewModel.OptionChecked)
            {
                pokerTableAttributes.Add(PokerTableAttribute.DisconnectionProtection);
            }
            
            if (this.AllInCashoutViewModel.OptionChecked)
            {
                pokerTableAttributes.Add(PokerTableAttribute.AllInCashout);
            }

            return pokerTableAttributes;
        }

        /// <summary>
        /// Attributes are not written here; they come only from GetPokerTableAttributes.
        /// </summary>
        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            // An unchecked jackpot option saves null even if a key is still selected.
            pokerTableGroupSetting.JackpotId = this.BadBeatJackpotViewModel.OptionChecked
                ? this.BadBeatJackpotViewModel.BadBeatJackpotSingleSelectionViewModel.SelectedKey
                : null;
            // Saved regardless of whether AllInCashout is checked.
            pokerTableGroupSetting.AllInCashoutFee = this.AllInCashoutViewModel.AllInCashoutFee;
        }
    }
}
