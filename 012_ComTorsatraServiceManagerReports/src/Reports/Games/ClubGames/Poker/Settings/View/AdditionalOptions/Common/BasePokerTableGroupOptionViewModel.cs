/*
 * Shared base for poker table group option view models. It sets the caption from the option type,
 * keeps the messenger for subclasses, and decides whether the option may be enabled. Two
 * conditions block enabling: other options reported as checked through option-checked messages,
 * and edit mode. A game type that disables the option also keeps it off across later messages.
 * Subclasses register the concrete messages and route them to OnOptionCheckedMessage or
 * OnOptionEnabledChanged.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common
{
    internal abstract class BasePokerTableGroupOptionViewModel: BaseOptionViewModel
    {
        #region Fields

        protected readonly DevExpress.Mvvm.IMessenger messenger;
        /// <summary>
        /// Types of other currently checked options that rule this one out; entries are added only
        /// if absent, so the list holds no duplicates.
        /// </summary>
        private readonly List<PokerTableGroupOptionType> excludedOptionTypes;
        private bool isEditMode;
        private bool disabledByGameType;

        #endregion


        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        protected BasePokerTableGroupOptionViewModel(DevExpress.Mvvm.IMessenger messenger, PokerTableGroupOptionType optionType)
        {
            this.messenger = messenger;
            excludedOptionTypes = new List<PokerTableGroupOptionType>();
            OptionCaption = PokerTableGroupOptionNames.GetOptionName(optionType);
        }

        public void SetEditMode(bool enabled = true)
        {
            isEditMode = enabled;
            // Entering edit mode forces the option off, but leaving it does not turn it back on;
            // that waits for the next enabled or checked message.
            if(enabled) OptionEnabled = false;
        }
          
        #region BaseOptionViewModel

        protected override void SaveInternal(){}

        protected override void Reset(){}
        
        #endregion


        private bool NoExcludedOptions => excludedOptionTypes.Count == 0;

        /// <summary>
        /// True only when no conflicting option is checked and the view model is not in edit mode.
        /// </summary>
        protected bool IsEditable => NoExcludedOptions && !isEditMode;



        protected override void OnOptionCheckedMessage(BaseOptionCheckedMessage message)
        {

            // The cast requires every message routed here to derive from
            // BasePokerTableGroupSettingOptionEnableChangedMessage; any other
            // BaseOptionCheckedMessage would throw InvalidCastException.
            var optionType = ((BasePokerTableGroupSettingOptionEnableChangedMessage)message).OptionType;
            if(message.OptionChecked)
            {
                if(!excludedOptionTypes.Contains(optionType)) excludedOptionTypes.Add(optionType);
            }
            else if(excludedOptionTypes.Contains(optionType)) excludedOptionTypes.Remove(optionType);

            // Example: Straddle checked adds Straddle, so Flipout is disabled; unchecking removes
            // it and re-enables Flipout only if no other exclusion remains, edit mode is off and
            // the game type allows it.
            EnableOption(IsEditable && !disabledByGameType);
        }

        protected void OnOptionEnabledChanged(BaseOptionEnabledMessage obj)
        {
            OptionEnabled = obj.IsEnabled && IsEditable;
            // Remembered so later OnOptionCheckedMessage calls keep the option off while the game
            // type disallows it; disabling also unchecks the option.
            disabledByGameType = !obj.IsEnabled;

            if(!obj.IsEnabled) OptionChecked = false;
        }

        protected override void OnOpenDocLink()
        {
            messenger.Send(new OpenWebDocPageMessage(DocPage));
        }
    }
}
