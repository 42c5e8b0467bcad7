/*
 * Base view model for one checkable option: caption, tooltip and the checked, visible, enabled and
 * required states are change-notifying properties, and three commands are exposed for the view to
 * bind. Disabling or hiding the option also unchecks it, while marking it required forces it
 * checked. The check and uncheck commands both end in the virtual OnCheckOption(bool) hook with
 * the current checked value, so subclasses react in one place. Save applies the option through
 * SaveInternal when it is checked and through Reset otherwise, and OnOptionCheckedMessage disables
 * the option whenever a received message reports a checked state.
 */
using System.Windows.Input;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Common.CheckOption
{
    internal abstract class BaseOptionViewModel : BaseValidateViewModel, IOptionViewModel
    {
        private string optionCaption;

        private string disabledOptionTooltip;

        private bool optionChecked;

        private bool optionVisible;

        private bool optionEnabled;

        private bool optionRequired;

        public ICommand CheckOptionCommand { get; }

        public ICommand OpenDocLinkCommand { get; }

        public ICommand UnCheckOptionCommand { get; }

        public string OptionCaption
        {
            get => optionCaption;
            set => SetPropertyValue(ref optionCaption, value, nameof(OptionCaption));
        }

        public string DisabledOptionTooltip
        {
            get => disabledOptionTooltip;
            set => SetPropertyValue(ref disabledOptionTooltip, value, nameof(DisabledOptionTooltip));
        }

        public bool OptionChecked
        {
            get => optionChecked;
            set => SetPropertyValue(ref optionChecked, value, nameof(OptionChecked));
        }

        public bool OptionVisible
        {
            get => optionVisible;
            set => SetPropertyValue(ref optionVisible, value, nameof(OptionVisible));
        }

        public bool OptionEnabled
        {
            get => optionEnabled;
            set => SetPropertyValue(ref optionEnabled, value, nameof(OptionEnabled));
        }

        public bool OptionRequired
        {
            get => optionRequired;
            set => SetPropertyValue(ref optionRequired, value, nameof(OptionRequired));
        }

        protected abstract void OnOpenDocLink();

        protected abstract WebDocPage DocPage { get; }

        protected abstract void SaveInternal();

        protected abstract void Reset();

        /// <summary>
        /// Commands are created once here; the option starts unchecked, enabled and visible, and
        /// OptionRequired keeps its default of false.
        /// </summary>
        protected BaseOptionViewModel()
        {
            CheckOptionCommand = new DelegateCommand(OnCheckOption);
            UnCheckOptionCommand = new DelegateCommand(OnUnCheckOption);
            OpenDocLinkCommand = new DelegateCommand(OnOpenDocLink);

            OptionChecked = false;
            OptionEnabled = true;
            OptionVisible = true;
        }

        /// <summary>
        /// Disabling clears the checked flag so a disabled option cannot stay selected and be
        /// saved; enabling leaves the checked flag as it was.
        /// </summary>
        public virtual void EnableOption(bool enabled)
        {
            if (enabled)
            {
                OptionEnabled = true;
            }
            else
            {
                OptionEnabled = false;
                OptionChecked = false;
            }
        }

        /// <summary>
        /// Turning required on also checks the option; turning it off clears only the required flag
        /// and leaves the option checked.
        /// </summary>
        public void EnableRequiredOption(bool enabled)
        {
            if (enabled)
            {
                OptionChecked = true;
                OptionRequired = true;
            }
            else
            {
                OptionRequired = false;
            }
        }

        /// <summary>
        /// Hiding clears the checked flag as well, so a later Save on a hidden option calls Reset
        /// rather than SaveInternal.
        /// </summary>
        public void Show(bool visible)
        {
            if (visible)
            {
                OptionVisible = true;
            }
            else
            {
                OptionVisible = false;
                OptionChecked = false;
            }
        }

        /// <summary>
        /// The flag is cleared before the shared handler runs, so OnCheckOption(bool) receives
        /// false.
        /// </summary>
        private void OnUnCheckOption()
        {
            OptionChecked = false;

            OnCheckOption();
        }

        /// <summary>
        /// Example: after Show(false) the option is unchecked, so this calls Reset; after
        /// EnableRequiredOption(true) it is checked, so this calls SaveInternal.
        /// </summary>
        public void Save()
        {
            if (OptionChecked)
            {
                SaveInternal();
            }
            else
            {
                Reset();
            }
        }

        /// <summary>
        /// A message with OptionChecked true disables this option and thereby unchecks it; false
        /// re-enables it without checking it.
        /// </summary>
        protected virtual void OnOptionCheckedMessage(BaseOptionCheckedMessage message)
        {
            EnableOption(!message.OptionChecked);
        }

        /// <summary>
        /// Forwards the current OptionChecked value; this command does not change the flag itself.
        /// </summary>
        private void OnCheckOption()
        {
            OnCheckOption(OptionChecked);
        }

        /// <summary>
        /// Empty by default; overrides run after either the check or the uncheck command.
        /// </summary>
        protected virtual void OnCheckOption(bool optionChecked)
        {
        }

        /// <summary>
        /// Explicit interface member that reads and writes the inherited IsReadOnly.
        /// </summary>
        bool IOptionViewModel.IsReadOnly { get => IsReadOnly; set => IsReadOnly = value; }
    }
}
