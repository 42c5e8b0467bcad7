/*
 * Base for a checkable windfall option panel: a checkbox with caption, visibility, enabled state
 * and a doc link, with the option's own fields supplied by a subclass. SetSettings takes the check
 * state from the stored setting through CalcCheckOption and loads the fields only when checked.
 * Save either writes the fields through SaveInternal or clears them through Reset. Validation runs
 * only while the option is checked. Messages from other parts of the page can disable the option,
 * and disabling or hiding it also unchecks it, so the next Save resets its fields.
 */
using System.Windows;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;

internal abstract class WindfallOptionViewModel : BaseValidateViewModel, IOptionViewModel
{
    protected PokerWindfallSettingsBean bean;
    private string                          disabledOptionTooltip;
    private string                          optionCaption;
    private bool                            optionChecked;
    private bool                            optionEnabled;
    private bool                            optionRequired;
    private bool                            optionVisible;
    protected PokerWindfallSetting windfallSetting;
    /// <summary>
    /// Last enabled state received from the game type. A check on another option can disable this
    /// one; once that check is cleared, this value decides whether it comes back.
    /// </summary>
    private bool enableOptionByGameType;

    protected WindfallOptionViewModel(
        WindfallOptionType  optionType)
    {
        CheckOptionCommand      =   new DelegateCommand(OnCheckOption);
        UnCheckOptionCommand    =   new DelegateCommand(OnUnCheckOption);
        OpenDocLinkCommand      =   new DelegateCommand(OnOpenDocLink);
        OptionChecked           =   false;
        OptionEnabled           =   true;
        OptionVisible           =   true;
        // The caption comes from the option type passed in by the subclass.
        OptionCaption           =   WindfallOptionNames.GetOptionName(optionType);
        enableOptionByGameType  =   true;
    }

    protected abstract WebDocPage DocPage { get; }

    public ICommand CheckOptionCommand { get; }
    public ICommand OpenDocLinkCommand { get; }
    public ICommand UnCheckOptionCommand { get; }

    public string OptionCaption { get => optionCaption; set => SetPropertyValue(ref optionCaption, value, () => OptionCaption); }
    public string DisabledOptionTooltip { get => disabledOptionTooltip; set => SetPropertyValue(ref disabledOptionTooltip, value, () => DisabledOptionTooltip); }
    public bool OptionChecked { get => optionChecked; set => SetPropertyValue(ref optionChecked, value, () => OptionChecked); }
    public bool OptionVisible { get => optionVisible; set => SetPropertyValue(ref optionVisible, value, () => OptionVisible); }
    public bool OptionEnabled { get => optionEnabled; set => SetPropertyValue(ref optionEnabled, value, () => OptionEnabled); }
    public bool OptionRequired { get => optionRequired; set => SetPropertyValue(ref optionRequired, value, () => OptionRequired); }


    public void Init(PokerWindfallSettingsBean bean)
    {
        this.bean   =   bean;
    }

    /// <summary>
    /// Hiding also unchecks, so a hidden option is reset on Save; showing leaves the check state as
    /// it was.
    /// </summary>
    protected void Show(bool visible)
    {
        if (visible)
        {
            OptionVisible = true;
            return;
        }
        OptionVisible = false;
        OptionChecked = false;
    }

    private void OnOpenDocLink()
    {
        DocPage.Open(bean.WebDocPageUrl);
    }

    /// <summary>
    /// Unchecks first and then runs the same path as the check command, so subclasses receive
    /// OnCheckOption(false).
    /// </summary>
    private void OnUnCheckOption()
    {
        OptionChecked = false;
        OnCheckOption();
    }

    private void OnCheckOption()
    {
        OnCheckOption(OptionChecked);
    }

    /// <summary>
    /// Example: a checked recent-winners option set to 5 writes 5, and an unchecked one writes
    /// null.
    /// </summary>
    public void Save(PokerWindfallSetting windfallSetting)
    {
        if (OptionChecked)
        {
            SaveInternal(windfallSetting);
        }
        else
        {
            Reset(windfallSetting);
        }
    }

    public void SetSettings(PokerWindfallSetting windfallSetting)
    {
        this.windfallSetting = windfallSetting;

        // When unchecked, InitCheckedOption is skipped and the subclass fields keep whatever
        // values they already had.
        OptionChecked   =   CalcCheckOption(windfallSetting);
        if (OptionChecked)
        {
            InitCheckedOption(windfallSetting);
        }
    }

    protected void EnableOption(bool enabled)
    {
        OptionEnabled = enabled;

        if (!enabled)
        {
            OptionChecked = false;
        }
    }

    /// <summary>
    /// An unchecked option counts as valid whatever errors its fields hold.
    /// </summary>
    public override bool Validate()
    {
        return !OptionChecked || base.Validate();
    }

    protected void OnOptionEnabledMessage(OptionEnabledMessage message)
    {
        enableOptionByGameType  =   message.IsOptionEnabled;
        EnableOption(enableOptionByGameType);
    }

    protected void OnOptionCheckedMessage(WindfallOptionCheckedMessage message)
    {
        // Example: when another option reports it is checked, this one is disabled and unchecked.
        // When that option reports unchecked, this one is enabled only if the last
        // OptionEnabledMessage allowed it.
        EnableOption(!message.OptionChecked && enableOptionByGameType);
    }

    protected abstract bool CalcCheckOption(PokerWindfallSetting windfallSetting);

    protected virtual void InitCheckedOption(PokerWindfallSetting windfallSetting)
    { }
    
    protected virtual void OnCheckOption(bool optionChecked)
    { }

    protected abstract void SaveInternal(PokerWindfallSetting windfallSetting);
    protected abstract void Reset(PokerWindfallSetting windfallSetting);
    /// <summary>
    /// Explicit interface mapping onto the inherited IsReadOnly.
    /// </summary>
    bool IOptionViewModel.IsReadOnly { get => IsReadOnly; set => IsReadOnly = value; }
}
